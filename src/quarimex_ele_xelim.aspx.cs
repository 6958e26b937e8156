/*
 * Runs one stored procedure with session values and sends the user on to quarimex_ele_xfrm.aspx,
 * carrying the procedure's reply in Session["SG_mens"]. Page_Load reads the session keys, calls
 * A0_Exec, which leaves the last returned text in G_String, and redirects.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

// Add this using "System.Web.UI" for scripting on the client side

public partial class e__quarimex_ele_xelim : System.Web.UI.Page
{
    SqlConnection G_ConectaBD = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["G_DatosBD"]);
    string G_Clave = "'SP_KEY_PLACEHOLDER'";
    String G_String;
    String G_Columnas;
    String[] G_Col = new String[10];
    string LX_archi;
    string LX_sql;
    string LX_nusr;
    string LX_nmod;
    string LX_ntra;
    string LX_ntop;
    string LX_nope;
    string LX_sta1;
    string LX_sta2;
    string LX_sta3;
    string LX_xreg;
    string LX_id;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing session key becomes "" through String.Format. Only LX_id and LX_ntra are
        // passed to the procedure, as @p0 and @p1.
        LX_nusr = String.Format("{0}", Session["SG_nusr"]);
        LX_nmod = String.Format("{0}", Session["SG_nmod"]);
        LX_ntra = String.Format("{0}", Session["SG_ntra"]);
        LX_id = String.Format("{0}", Session["SG_id"]);
        A0_Exec("exec quarimex$2013..dt_e$_e$e @p0,@p1," + G_Clave, LX_id, LX_ntra);
        // If the procedure returns no rows, G_String is still null when it is stored here.
        Session["SG_mens"] = G_String;
        // The redirect happens only if A0_Exec returns. A SQL error propagates, since A0_Exec
        // catches nothing.
        Response.Redirect("quarimex_ele_xfrm.aspx");
    }

    //*************************************
    //Metodo para ejecucion SQL
    //************************************

    protected void A0_Exec(string instruccionSQL, params string[] valores)
    {
        SqlCommand exec = new SqlCommand(instruccionSQL, G_ConectaBD);
        if (valores != null)
        {
            for (int n = 0; n < valores.Length; n++)
            {
                // Parameters are named by position. Null entries are sent as empty strings.
                exec.Parameters.AddWithValue("@p" + n, valores[n] ?? "");
            }
        }
        G_ConectaBD.Open();
        try
        {
            SqlDataReader readerC = exec.ExecuteReader();
            while (readerC.Read())
            {
                // The first column of each row overwrites G_String, so the last row's value is the
                // one kept.
                G_String = String.Format("{0}", readerC[0]);
            }
        }
        finally
        {
            // Closing the connection also ends the reader. The finally covers the query and the
            // reading, so only a failure in Open skips it.
            G_ConectaBD.Close();
        }
    }
}
