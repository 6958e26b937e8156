using System;
using System.Web.UI.WebControls;

/// <summary>
/// Font size of a generated control by name, in any case: "MEDIUM", "Small", "XLarge" or "X-Large"
/// as in the HTAM column of the screen metadata. Any other value is read as a unit, such as "12pt".
/// </summary>
public class Sys_FontSize
{
    public FontUnit FontSize(string e_tam)
    {
        System.Web.UI.WebControls.FontSize L_tam;
        if (Enum.TryParse(e_tam.Replace("-", ""), true, out L_tam) && Enum.IsDefined(typeof(System.Web.UI.WebControls.FontSize), L_tam))
        {
            return new FontUnit(L_tam);
        }
        return FontUnit.Parse(e_tam);
    }
}
