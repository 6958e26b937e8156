/*
 * Reads user, transaction and record data from session state, passes them to a stored procedure,
 * saves the procedure's returned value as a message in session, and redirects to the form page.
 * Page_Load drives the whole flow. A0_Exec runs the command and leaves its result in the shared
 * G_String field, which Page_Load then reads.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Configuration;
using System.Data.SqlClient;

public partial class e__quarimex_ele_xins : System.Web.UI.Page
{
    SqlConnection G_ConectaBD = new SqlConnection(ConfigurationManager.AppSettings["G_DatosBD"]);
    string G_Clave = "'CLAVE_PLACEHOLDER'", G_String;
    string[] G_Col = new string[10];
    string G_Columnas;
    //-------------------------------------
    string LX_archi, LX_sql, LX_nusr, LX_nmod, LX_ntra, LX_ntop, LX_nope, LX_sta1, LX_sta2, LX_sta3, LX_xreg;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Formatting with "{0}" turns a missing session value into an empty string instead of
        // null.
        LX_nusr = string.Format("{0}", Session["SG_nusr"]); //--Usuario lx_acti
        LX_nmod = string.Format("{0}", Session["SG_nmod"]);
        LX_ntra = string.Format("{0}", Session["SG_ntra"]); //--setu (transaccion)
        LX_xreg = string.Format("{0}", Session["SG_xreg"]);
        // Appending "::" and then removing ",::" strips one trailing comma, so "3,7," becomes
        // "3,7". A value with no trailing comma keeps the suffix: "3,7" becomes "3,7::", and an
        // empty value becomes "::".
        LX_xreg += "::"; LX_xreg = LX_xreg.Replace(",::", "");
        A0_Exec("exec quarimex$2013..dt_e$_e$i @nusr,@ntra,@xreg,@clave",
            new SqlParameter("@nusr", LX_nusr),
            new SqlParameter("@ntra", LX_ntra),
            new SqlParameter("@xreg", LX_xreg),
            new SqlParameter("@clave", G_Clave.Trim('\'')));
        // G_String is still null here if the procedure returned no rows.
        Session["SG_mens"] = G_String;
        Response.Redirect("quarimex_ele_xfrm.aspx");   //-- redirecciona a forma en ejecución
    }

    //-------------------------------------------------------------------------------
    protected void A0_Exec(String instruccionSQL, params SqlParameter[] parametros)
    {
        SqlCommand Comando = new SqlCommand(instruccionSQL, G_ConectaBD);
        if (parametros != null) Comando.Parameters.AddRange(parametros);
        G_ConectaBD.Open();
        // Each row overwrites G_String, so only the first column of the last row is kept.
        try { SqlDataReader G_Datos = Comando.ExecuteReader(); while (G_Datos.Read()) { G_String = string.Format("{0}", G_Datos[0]); } }
        finally { G_ConectaBD.Close(); }
    }
}
