/*
 * Runs one stored procedure call while the page initializes and exposes the first text field it
 * returns as LX_body for the page's data-binding expressions. Page_Init copies the value that
 * X0_exec leaves in G_Titulo into LX_body, then calls DataBind so bound markup sees it.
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

public partial class e__quarimex_ele_apltree : System.Web.UI.Page
{
    SqlConnection G_ConectaBD = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["G_DatosBD"]);
    string G_Clave = "'SP_KEY_PLACEHOLDER'";
    string G_Titulo;
    string G_Columnas;
    String[] G_Col = new String[10];
    public string LX_body = "";


    protected void Page_Init(object sender, EventArgs e)
    {
        X0_exec("quarimex$2013..dt_a$_a$f$scr003 'e$$'," + G_Clave);
        LX_body = G_Titulo;
        this.DataBind();
    }

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    //*************************************
    //Metodo para ejecucion SQL
    //************************************

    protected void X0_exec(string instruccionSQL)
    {
        SqlCommand exec = new SqlCommand(instruccionSQL, G_ConectaBD);
        // Open sits outside the try, so a failed Open throws before the finally is reached. No
        // exception is caught here.
        G_ConectaBD.Open();

        try
        {
            SqlDataReader readerC = exec.ExecuteReader();
            while (readerC.Read())
            {
                // Appending ç and splitting keeps the text before the first ç. For example,
                // "Ventas" becomes "Ventasç", which splits to ["Ventas", ""]. A later row
                // overwrites an earlier one, and with no rows G_Titulo stays null.
                G_Columnas = String.Format("{0}ç", readerC[0]);
                G_Col = G_Columnas.Split('ç');

                G_Titulo = G_Col[0];

            }
        }
        finally
        {
            G_ConectaBD.Close();
        }

    }
}
