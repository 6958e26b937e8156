/*
 * Does nothing on load; clicking the imbinicio image button sends the browser to
 * quarimex_ele_inifrm.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class quarimex_ele_hmen : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void imbinicio_Click(object sender, ImageClickEventArgs e)
    {
        Response.Redirect("quarimex_ele_inifrm.aspx");
    }
}
