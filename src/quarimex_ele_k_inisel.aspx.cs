using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

// Add this using "System.Web.UI" for scripting on the client side

public partial class e__quarimex_ele_k_inisel : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

}
