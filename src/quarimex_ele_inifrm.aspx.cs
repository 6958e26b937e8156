/*
 * Shows five image links and text from the database. Every request sets the link images and copies
 * three session values into fields. The first request also runs three queries that fill lblrecon,
 * lblsistem and LX_body. A1_LeeNombre and K0_body share one connection and hand their results back
 * through fields, so each result must be copied out before the next call overwrites it. Each link
 * click redirects to a path built from a session value, and query errors show in lbltem instead of
 * being thrown.
 */
using System;
using System.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class quarimex_ele_inifrm : System.Web.UI.Page
{
    /// <summary>
    /// Shared by every query method, and each method opens it and closes it in finally; Open throws
    /// if the connection is already open, so the calls cannot nest.
    /// </summary>
    SqlConnection G_ConectaBD = new SqlConnection(ConfigurationManager.AppSettings["G_DatosBD"]);
    private string G_Clave = "'<CLAVE>'";
    private string G_Titulo = "";
    public string[] G_scrip = new string[16];
    private string G_Columnas;
    private string[] G_Col= new string[10];
    private string LX_cusr = "";
    private string LX_cses = "";
    private string L_nusr = "";
    private string L_cusr = "";
    private string L_cses = "";
    public string LX_body = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // This sits outside the IsPostBack check, so it runs on every request; each image swaps to
        // its -over file on mouse over and back on mouse out.
        lnkdflu.Text = "<img src=\"../$di/$def/$bot/Boton-Diagrama-de-Flujo.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Diagrama-de-Flujo-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Diagrama-de-Flujo.png\"'/>";
        lnknorm.Text = "<img src=\"../$di/$def/$bot/Boton-Normatividad.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Normatividad-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Normatividad.png\"'/>";
        lnkman1.Text = "<img src=\"../$di/$def/$bot/Boton-Manual-1.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Manual-1-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Manual-1.png\"'/>";
        lnkman2.Text = "<img src=\"../$di/$def/$bot/Boton-Manual-2.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Manual-2-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Manual-2.png\"'/>";
        lnkman3.Text = "<img src=\"../$di/$def/$bot/Boton-Manual-3.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Manual-3-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Manual-3.png\"'/>";
        // string.Format turns a missing (null) session entry into an empty string rather than
        // throwing.
        L_nusr = string.Format("{0}", Session["SG_nusr"]);
        L_cusr = string.Format("{0}", Session["SG_nomu"]);
        L_cses = string.Format("{0}", Session["SG_cses"]);
        if (!IsPostBack)
        {
            // lblrecon is set before the second call because that call resets G_Titulo on entry.
            A1_LeeNombre("quarimex$2013..dt_a$$_$recon 6");   lblrecon.Text = G_Titulo;
            A1_LeeNombre("quarimex$2013..dt_a$$_$sis ");      lblsistem.Text = G_Titulo;

            
            K0_body("quarimex$2013..dt_a$_a$f$scr002 'e$$'," + G_Clave);  

            // Runs after LX_body is filled so that binding expressions see the new text.
            this.DataBind();
        }

    }

    protected void Y0_Seg(string instruccionSQL)
    {
        SqlCommand myCommand = new SqlCommand(instruccionSQL, G_ConectaBD);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader r_registros = myCommand.ExecuteReader();
            while (r_registros.Read())
            {
                // Example: the columns "xçy" and "z" become "xçyçz", which splits into x, y and z,
                // so LX_cusr gets x and LX_cses gets y.
                G_Columnas = string.Format("{0}ç{1}", r_registros[0], r_registros[1]);
                G_Col = G_Columnas.Split('ç');
                LX_cusr = G_Col[0];
                LX_cses = G_Col[1];
            }
        }
        catch (SqlException) { lbltem.Text = "Error: en la lectura"; }
        finally
        {
            G_ConectaBD.Close();
        }
    }
    /// <summary>
    /// Keeps the first column of the last row read. If no rows come back, G_Titulo is empty.
    /// </summary>
    protected void A1_LeeNombre(string instruccionSQL)
    {
        G_Titulo = "";
        SqlCommand myCommand = new SqlCommand(instruccionSQL, G_ConectaBD);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader r_registros = myCommand.ExecuteReader();
            while (r_registros.Read())
            {
                // A ç inside the value cuts it there: "abçcd" becomes "abçcdç", and G_Titulo gets
                // "ab".
                G_Columnas = string.Format("{0}ç", r_registros[0]);
                G_Col = G_Columnas.Split('ç');
                G_Titulo = G_Col[0];
            }
        }
        catch (SqlException){lbltem.Text = "Error: en la lectura";}
        finally
        {
            G_ConectaBD.Close();
        }
    }
    protected void lnkdflu_Click(object sender, EventArgs e)
    {
        // A missing session value leaves only the prefix "../d$$/"; the same holds for the other
        // four links.
        string url = "../d$$/" + string.Format("{0}", Session["VG_dflu"]);
        Response.Redirect(url);
    }
    protected void lnknorm_Click(object sender, EventArgs e)
    {
        string url = "../d$$/" + string.Format("{0}", Session["VG_norm"]);
        Response.Redirect(url);
    }
    protected void lnkman1_Click(object sender, EventArgs e)
    {
        string url = "../d$$/" + string.Format("{0}", Session["VG_man1"]);
        Response.Redirect(url);
    }
    protected void lnkman2_Click(object sender, EventArgs e)
    {
        string url = "../d$$/" + string.Format("{0}", Session["VG_man2"]);
        Response.Redirect(url);
    }
    protected void lnkman3_Click(object sender, EventArgs e)
    {
        string url = "../d$$/" + string.Format("{0}", Session["VG_man3"]);
        Response.Redirect(url);
    }
    
    
    /// <summary>
    /// Unlike A1_LeeNombre, it does not reset its field, so when there are no rows LX_body keeps
    /// its previous value.
    /// </summary>
    protected void K0_body(string instruccionSQL)
    {
      SqlCommand myCommand = new SqlCommand(instruccionSQL, G_ConectaBD);
      G_ConectaBD.Open();
      try
      {
      SqlDataReader r_registros = myCommand.ExecuteReader();
      while (r_registros.Read())
      {
        G_Columnas = string.Format("{0}", r_registros[0]);
        G_Col = G_Columnas.Split('ç');
        LX_body = G_Col[0];
      }
      }
      catch (SqlException){lbltem.Text = "Error: en la lectura";}
      finally
      {
        G_ConectaBD.Close();
      }
    }

}
