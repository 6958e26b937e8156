/*
 * Lets a popup upload an image into the site's Graficos folder and hands its stored name back to a
 * field on the opener page. Page_Init reads the target field name from the query string and builds
 * the script that fills that field and closes the popup. The upload handler saves the file and
 * keeps its path in ViewState, which PreRender applies to the preview after the click has run.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class e__quarimex_ele_upload : System.Web.UI.Page
{
    public string[] G_scrip = new String[10];
    private string e_napl;

    protected void Page_Init(object sender, EventArgs e)
    {
        // String.Format turns a missing parameter into an empty string, so the length check needs
        // no null test.
        e_napl = String.Format("{0}", Request.QueryString["e_napl"]);
        if (e_napl.Length.Equals(0))
        {
            e_napl = "XXX";
        }
        img_base.Attributes.Add("src", "../Graficos/cargarsuimagen.gif");

        ViewState["SG_graf"] = "../Graficos/cargarsuimagen.gif";
        G_scrip[1] = "<script language='JavaScript'> \n";
        G_scrip[2] = "<!-- \n";
        G_scrip[3] = " function fn_funupload(X_GRAF) { \n";
        // The field name is encoded as a quoted JavaScript string, so it indexes the opener's form
        // by name.
        G_scrip[4] = " window.opener.form1[" + HttpUtility.JavaScriptStringEncode(e_napl, true) + "].value=X_GRAF;\n";
        G_scrip[5] = " self.close(); \n";
        G_scrip[6] = " }\n";
        G_scrip[7] = "--> \n";
        G_scrip[8] = "</script> \n";
        DataBind();


    }
    protected void Page_Load(object sender, EventArgs e)
    {
        img_base.Attributes.Add("src", String.Format("{0}", ViewState["SG_graf"]));
        lnkbotg.Text = "<img src=\"../$im/XB_asignar.gif\"  border=\"0\" onmouseover='src=\"../$im/XB_asignar2.gif\"' onmouseout='src=\"../$im/XB_asignar.gif\"'/>";
        lnkfunl.Text = "<img src=\"../$im/XB_cargar.gif\"  border=\"0\" onmouseover='src=\"../$im/XB_cargar2.gif\"' onmouseout='src=\"../$im/XB_cargar.gif\"'/>";
        Header.Title = " Carga Graficos ";
        lnkbotg.Attributes.Add("onclick", "fn_funupload(document.form1.txtgraf.value);");
    }
    protected void Page_PreRender(object sender, EventArgs e)
    {
        // Repeated because the click handler runs after Page_Load; without it the preview would
        // show the previous image.
        img_base.Attributes.Add("src", String.Format("{0}", ViewState["SG_graf"]));
    }

     protected void lnkfunl_Click(object sender, EventArgs e)
    {
        // Only an image is kept, under its own name in Graficos; a name already there gets a number
        // in front, so that no file is replaced.
        string LX_graf = System.IO.Path.GetFileName(fup_logo.FileName.Replace('\\', '/'));
        txtgraf.Text = LX_graf; 
         if (fup_logo.HasFile && Regex.IsMatch(LX_graf, @"\.(gif|jpe?g|png|bmp)$", RegexOptions.IgnoreCase))
         {
             // If photo.png exists, 1_photo.png is tried, then 2_photo.png, until a free name is
             // found.
             for (int n = 1; System.IO.File.Exists(Server.MapPath("~") + "\\Graficos\\" + txtgraf.Text); n++) { txtgraf.Text = n + "_" + LX_graf; }
             fup_logo.SaveAs(Server.MapPath("~") + "\\Graficos\\" + txtgraf.Text);
         }
         else { txtgraf.Text = ""; }
         // After a rejected file this points at the folder with no file name.
         ViewState["SG_graf"] = "../Graficos/" + txtgraf.Text;
    }
}
