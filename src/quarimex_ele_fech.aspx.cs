using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class e__quarimex_ele_fech : System.Web.UI.Page
{
    private string e_napl;
    public string[] G_scrip = new string[10];  // Comandos de script para la seleccion de la fecha

    /// <summary>
    /// e_napl names the field in the opener's form1 that receives the date. If it is missing, "XXX"
    /// is used.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        Header.Title = " Calendario ";
        Calfech.Attributes.Add("ondblclick", "fn_funfech();");

        //.................................................
        // E_napl = Variable que contiene la referencia a 
        // la variable del programa llamador si no tiene
        // datos Significa que es una consulta de la Entrada
        // de las referencias para el request
        //.................................................

        e_napl = String.Format("{0}", Request.QueryString["e_napl"]);
        if (e_napl.Length.Equals(0))
        {
            e_napl = "XXX";
        }

        if (!IsPostBack)
        {
            // On the first load no date is selected yet, so this stores SelectedDate's default
            // value in short-date form for the current culture.
            ViewState["LV_fech"] = Calfech.SelectedDate.ToShortDateString();
            Label1.Text = String.Format("{0}", ViewState["LV_fech"]);
        }
    }

    /// <summary>
    /// The script exists only after a selection, so fn_funfech is only defined once a date has been
    /// picked. Both values are JSON-encoded before being placed in the script.
    /// </summary>
    protected void Calfech_SelectionChanged(object sender, EventArgs e)
    {
        ViewState["LV_fech"] = Calfech.SelectedDate.ToShortDateString();
       
        G_scrip[1] = "<script language='JavaScript'> \n";
        G_scrip[2] = "<!-- \n";
        G_scrip[3] = " function fn_funfech() { \n";
        G_scrip[4] = " window.opener.form1[" + HttpUtility.JavaScriptStringEncode(e_napl, true) + "].value=" + HttpUtility.JavaScriptStringEncode(String.Format("{0}", ViewState["LV_fech"]), true) + ";\n";
        G_scrip[5] = " self.close(); \n";
        G_scrip[6] = " }\n";
        G_scrip[7] = "--> \n";
        G_scrip[8] = "</script> \n";
        this.DataBind();

        Label1.Text = String.Format("{0}", ViewState["LV_fech"]);;

    }
}
