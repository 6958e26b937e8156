using System;
using System.Web.UI.WebControls;

/// <summary>
/// Border style of a generated control by name, in any case, as in the HBST column of the screen
/// metadata: "Solid", "dotted", "Double"... An unknown name leaves the style NotSet.
/// </summary>
public class Sys_BorderStyle
{
    public BorderStyle BorderStyle(string e_bst)
    {
        System.Web.UI.WebControls.BorderStyle L_bst;
        if (Enum.TryParse(e_bst, true, out L_bst) && Enum.IsDefined(typeof(System.Web.UI.WebControls.BorderStyle), L_bst))
        {
            return L_bst;
        }
        return System.Web.UI.WebControls.BorderStyle.NotSet;
    }
}
