/*
 * Reads user, transaction, record list and record id from session state, runs a stored procedure
 * with them, stores the procedure's returned value as a message in session, and redirects to the
 * form page. Page_Load builds the parameters. A0_Exec executes the procedure and writes the result
 * into the shared G_String field, which Page_Load copies into the session.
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

public partial class e__quarimex_ele_xmodi : System.Web.UI.Page
{
    SqlConnection G_ConectaBD = new SqlConnection(ConfigurationManager.AppSettings["G_DatosBD"]);
    string G_Clave = "'CLAVE_PLACEHOLDER'", G_String;
    string[] G_Col = new string[10];
    string G_Columnas;
    //-------------------------------------
    string LX_archi, LX_sql, LX_nusr, LX_nmod, LX_ntra, LX_ntop, LX_nope, LX_sta1, LX_sta2, LX_sta3, LX_xreg, LX_id;

    protected void Page_Load(object sender, EventArgs e)
    {
        LX_nusr = string.Format("{0}", Session["SG_nusr"]); //--Usuario lx_acti
        LX_nmod = string.Format("{0}", Session["SG_nmod"]);
        LX_ntra = string.Format("{0}", Session["SG_ntra"]); //--setu (transaccion)
        LX_xreg = string.Format("{0}", Session["SG_xreg"]);
        // SG_id is read only on this page and is sent as @id, the parameter the insert page does
        // not pass.
        LX_id = string.Format("{0}", Session["SG_id"]);
        // This strips a single trailing comma, so "5,9," becomes "5,9". Without a trailing comma
        // the value gains "::", for example "5,9::".
        LX_xreg += "::"; LX_xreg = LX_xreg.Replace(",::", "");
        A0_Exec("exec quarimex$2013..dt_e$_e$u @nusr,@id,@ntra,@xreg,@clave",
            new SqlParameter("@nusr", LX_nusr),
            new SqlParameter("@id", LX_id),
            new SqlParameter("@ntra", LX_ntra),
            new SqlParameter("@xreg", LX_xreg),
            new SqlParameter("@clave", G_Clave.Trim('\'')));
        // The message must be saved before the redirect, because Response.Redirect ends the
        // current response.
        Session["SG_mens"] = G_String;
        Response.Redirect("quarimex_ele_xfrm.aspx");   //-- redirecciona a forma en ejecución
    }

    //-------------------------------------------------------------------------------
    protected void A0_Exec(String instruccionSQL, params SqlParameter[] parametros)
    {
        SqlCommand Comando = new SqlCommand(instruccionSQL, G_ConectaBD);
        if (parametros != null) Comando.Parameters.AddRange(parametros);
        // The connection is opened outside the try block, so the finally only closes a connection
        // that actually opened, even when the reader throws.
        G_ConectaBD.Open();
        // Only the first column of the final row remains in G_String. If there are no rows, it
        // stays null.
        try { SqlDataReader G_Datos = Comando.ExecuteReader(); while (G_Datos.Read()) { G_String = string.Format("{0}", G_Datos[0]); } }
        finally { G_ConectaBD.Close(); }
    }
}
