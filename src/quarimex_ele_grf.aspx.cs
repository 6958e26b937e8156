/*
 * A pop-up catalog picker. It reads its settings from the query string, shows the catalog name in
 * the title, and lists one page of catalog entries in liscata. A double-click on an entry runs the
 * client function fn_cata, built in G_scrip, which writes the value into the opener's form field
 * and closes the window. The current page number lives in ViewState["SV_npag"], and X0_CataMax
 * refreshes the page count in X_maxp. Any SQL error is held in G_error and replaces the paging
 * label in Page_PreRender, after all handlers have run.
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
public partial class e__quarimex_ele_grf : System.Web.UI.Page
{
    SqlConnection G_ConectaBD = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["G_DatosBD"]);
    string G_Clave = "'SP_KEY_PLACEHOLDER'";            // Llave del SP
    string G_nombre = "";                               // Nombre del Catálogo
    String G_Columnas;
    String[] G_Col = new String[10];

    string X_npag = "";                                 // Paginas
    /// <summary>
    /// Page count as text. It stays "1" until X0_CataMax reads a row.
    /// </summary>
    string X_maxp = "1";
    /// <summary>
    /// An empty string means no error, which is the test Page_PreRender uses.
    /// </summary>
    string G_error = "";                                // Error de lectura, sobre la etiqueta de paginas
    int N_npag;

    string L_ncat = "";                                 // Nombre del Catalogo
    public string[] G_scrip = new string[10];           // Comandos de script para Nombre del Catalogo;

    string G_fig = "";
    string e_napl;
    string L_xcont = "";
    string L_xnam = "";
    string L_xval = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // fn_cata is the client function whose text is assembled in G_scrip below. It receives the
        // list's current value.
        liscata.Attributes.Add("ondblclick", "fn_cata(document.form1.liscata.value);");

        //.................................................
        // E_napl = Variable que contiene la referencia a 
        // la variable del programa llamador si no tiene
        // datos Significa que es una consulta de la Entrada
        // de las referencias para el request
        //.................................................

        e_napl = String.Format("{0}", Request.QueryString["e_napl"]);
        // String.Format turns a missing query value into "", so absence is detected by length
        // zero.
        if (e_napl.Length.Equals(0))
        {
            e_napl = "X";
        }

        //.................................................
        // L_ncat = Nombre del Catálogo
        //.................................................
        L_ncat = String.Format("{0}", Request.QueryString["e_ncat"]);
        if (L_ncat.Length.Equals(0))
        {
            // The "0" defaults here and below are sent to the stored procedures as real parameter
            // values.
            L_ncat = "0";
        }

        //.................................................
        // L_xcont = Variable que contiene la referencia 
        // del control del programa llamador si no tiene
        // datos Significa que es una consulta de la 
        // Entrada de las referencias para el request
        //.................................................

        L_xcont = String.Format("{0}", Request.QueryString["e_xcont"]);
        if(L_xcont.Length.Equals(0)){
            L_xcont = "0";
        }

        //.................................................
        // L_xnam = Variable que contiene el nombre del campo
        // que se va descagar , para identificar el
        // valor (Clave + Nombre
        //.................................................

        L_xnam = String.Format("{0}", Request.QueryString["e_xnam"]);
        if(L_xnam.Length.Equals(0)){
            L_xnam = "0";
        }

        L_xval = String.Format("{0}", Request.QueryString["e_xval"]);
        if (L_xval.Length.Equals(0))
        {
            L_xval = "0";
        }

        // This runs on every request, postbacks included, so the title is set each time. L_ncat
        // binds to @p0, and G_Clave is appended as a literal final argument.
        X1_Nombre("exec quarimex$2013..dt_e$$_$cat_sel_cat @p0," + G_Clave, L_ncat);
        Header.Title = "Catalogo .- " + G_nombre;

        G_scrip[1] = "<script language='JavaScript'> \n";
        G_scrip[2] = "<!-- \n";
        G_scrip[3] = "function fn_cata(e_val) { \n";
        // JavaScriptStringEncode with true quotes and escapes the name. For example, e_napl
        // "txtcli" gives window.opener.form1["txtcli"].value=e_val.
        G_scrip[4] = " window.opener.form1[" + HttpUtility.JavaScriptStringEncode(e_napl, true) + "].value=e_val;\n";
        G_scrip[5] = " self.close(); \n";
        G_scrip[6] = " }\n";
        G_scrip[7] = "--> \n";
        G_scrip[8] = "</script> \n";

        // DataBind binds the whole page, so it must follow the G_scrip assignments for bound
        // markup to receive the script.
        this.DataBind();
        if (!IsPostBack)
        {
            //=========================================
            // Condiciones Iniciales
            //=========================================
            imgcat.ImageUrl = "../$gf/img_bas.gif";
            lbltit.Text = "Nombre de Figura...";

            // The page number is stored here as an int, but elsewhere as the string X_maxp. Every
            // read goes through String.Format and Convert.ToInt32, so both forms work.
            ViewState["SV_npag"] = 1;

            // Parameter positions differ between the two calls. Here @p2 is the page and @p3 the
            // rows per page. X0_CataMax has no page, so its rows per page is @p2 and the caller's
            // three values are @p3 to @p5.
            X0_LisCata("exec quarimex$2013..dt_e$$_$cat_grf @p0,@p1,@p2,@p3,@p4,@p5,@p6," + G_Clave, L_ncat, txtbusc.Text, String.Format("{0}", ViewState["SV_npag"]), txtrxp.Text, L_xcont, L_xnam, L_xval);
            X0_CataMax("exec quarimex$2013..dt_e$$_$cat_sel_max @p0,@p1,@p2,@p3,@p4,@p5," + G_Clave, L_ncat, txtbusc.Text, txtrxp.Text, L_xcont, L_xnam, L_xval);
            lbltem.Text = "Pagina " + String.Format("{0}", ViewState["SV_npag"]) + " de " + X_maxp;
        }
    }

    protected void imgbusc_Click(object sender, ImageClickEventArgs e)
    {
        // A new search can change the page count, so it restarts at page 1.
        ViewState["SV_npag"] = 1;
        X0_LisCata("exec quarimex$2013..dt_e$$_$cat_grf @p0,@p1,@p2,@p3,@p4,@p5,@p6," + G_Clave, L_ncat, txtbusc.Text, String.Format("{0}", ViewState["SV_npag"]), txtrxp.Text, L_xcont, L_xnam, L_xval);
        X0_CataMax("exec quarimex$2013..dt_e$$_$cat_sel_max @p0,@p1,@p2,@p3,@p4,@p5," + G_Clave, L_ncat, txtbusc.Text, txtrxp.Text, L_xcont, L_xnam, L_xval);
        lbltem.Text = "Pagina " + String.Format("{0}", ViewState["SV_npag"]) + " de " + X_maxp;
    }


    protected void imbtope_Click(object sender, ImageClickEventArgs e)
    {
        ViewState["SV_npag"] = 1;
        X0_LisCata("exec quarimex$2013..dt_e$$_$cat_grf @p0,@p1,@p2,@p3,@p4,@p5,@p6," + G_Clave, L_ncat, txtbusc.Text, String.Format("{0}", ViewState["SV_npag"]), txtrxp.Text, L_xcont, L_xnam, L_xval);
        X0_CataMax("exec quarimex$2013..dt_e$$_$cat_sel_max @p0,@p1,@p2,@p3,@p4,@p5," + G_Clave, L_ncat, txtbusc.Text, txtrxp.Text, L_xcont, L_xnam, L_xval);
        lbltem.Text = "Pagina " + String.Format("{0}", ViewState["SV_npag"]) + " de " + X_maxp;
    }

    protected void imbatra_Click(object sender, ImageClickEventArgs e)
    {
        X_npag = String.Format("{0}", ViewState["SV_npag"]);
        N_npag = System.Convert.ToInt32(X_npag) - 1;

        // Going back from page 1 gives 0, which is clamped to 1. The upper bound is not checked
        // here.
        if (N_npag < 1)
        {
            ViewState["SV_npag"] = 1;
        }
        else
        {
            ViewState["SV_npag"] = System.Convert.ToInt32(X_npag) - 1;
        }

        X0_LisCata("exec quarimex$2013..dt_e$$_$cat_grf @p0,@p1,@p2,@p3,@p4,@p5,@p6," + G_Clave, L_ncat, txtbusc.Text, String.Format("{0}", ViewState["SV_npag"]), txtrxp.Text, L_xcont, L_xnam, L_xval);
        X0_CataMax("exec quarimex$2013..dt_e$$_$cat_sel_max @p0,@p1,@p2,@p3,@p4,@p5," + G_Clave, L_ncat, txtbusc.Text, txtrxp.Text, L_xcont, L_xnam, L_xval);
        lbltem.Text = "Pagina " + String.Format("{0}", ViewState["SV_npag"]) + " de " + X_maxp;
    }

    /// <summary>
    /// The page count is fetched before the bound check. For example, page 5 of 5 becomes 6, then
    /// is clamped back to 5.
    /// </summary>
    protected void imbadel_Click(object sender, ImageClickEventArgs e)
    {

        X_npag = String.Format("{0}", ViewState["SV_npag"]);
        ViewState["SV_npag"] = System.Convert.ToInt32(X_npag) + 1;

        // The stored page at this point can be one past the end. The count read here drives the
        // clamp that follows.
        X0_CataMax("exec quarimex$2013..dt_e$$_$cat_sel_max @p0,@p1,@p2,@p3,@p4,@p5," + G_Clave, L_ncat, txtbusc.Text, txtrxp.Text, L_xcont, L_xnam, L_xval);

        X_npag = String.Format("{0}", ViewState["SV_npag"]);
        if (System.Convert.ToInt32(X_npag) > System.Convert.ToInt32(X_maxp))
        {
            ViewState["SV_npag"] = X_maxp;
        }

        X0_LisCata("exec quarimex$2013..dt_e$$_$cat_grf @p0,@p1,@p2,@p3,@p4,@p5,@p6," + G_Clave, L_ncat, txtbusc.Text, String.Format("{0}", ViewState["SV_npag"]), txtrxp.Text, L_xcont, L_xnam, L_xval);
        lbltem.Text = "Pagina " + String.Format("{0}", ViewState["SV_npag"]) + " de " + X_maxp;
    }

    protected void imbfondo_Click(object sender, ImageClickEventArgs e)
    {
        // The count is read first so the last page uses the current search and rows-per-page. If
        // the read fails, X_maxp stays "1".
        X0_CataMax("exec quarimex$2013..dt_e$$_$cat_sel_max @p0,@p1,@p2,@p3,@p4,@p5," + G_Clave, L_ncat, txtbusc.Text, txtrxp.Text, L_xcont, L_xnam, L_xval);

        ViewState["SV_npag"] = X_maxp;
        X0_LisCata("exec quarimex$2013..dt_e$$_$cat_grf @p0,@p1,@p2,@p3,@p4,@p5,@p6," + G_Clave, L_ncat, txtbusc.Text, String.Format("{0}", ViewState["SV_npag"]), txtrxp.Text, L_xcont, L_xnam, L_xval);
        lbltem.Text = "Pagina " + String.Format("{0}", ViewState["SV_npag"]) + " de " + X_maxp;
    }

    //*************************************
    //Metodo para agregar los parametros
    //************************************

    protected void X2_Parametros(SqlCommand exec, string[] valores)
    {
        // A null array adds no parameters, so the command runs with only its literal arguments.
        if (valores == null)
        {
            return;
        }
        for (int n = 0; n < valores.Length; n++)
        {
            // Names follow position: valores[0] becomes @p0, and so on. Null entries are sent as
            // empty strings.
            exec.Parameters.AddWithValue("@p" + n, valores[n] ?? "");
        }
    }

    //*************************************
    //Metodo para ejecucion SQL Lista
    //************************************

    protected void X0_LisCata(string instruccionSQL, params string[] valores)
    {
        // Clearing first makes each call replace the list instead of appending to it.
        liscata.Items.Clear();
        SqlCommand exec = new SqlCommand(instruccionSQL, G_ConectaBD);
        X2_Parametros(exec, valores);
        // Open is outside the try, so a failed Open throws past the catch and the finally.
        G_ConectaBD.Open();

        try
        {
            SqlDataReader readerC = exec.ExecuteReader();
            while (readerC.Read())
            {
                ListItem item = new ListItem();

                // Column 0 is the value and column 1 the text shown.
                item.Value = String.Format("{0}", readerC[0]);
                item.Text = String.Format("{0}", readerC[1]);
                liscata.Items.Add(item);
            }
        }
        catch (SqlException)
        {
            // A SqlException of the query or of reading is caught, not one of Open. The list may
            // be left partly filled; Page_PreRender shows the error over the paging label.
            G_error = "Error: en el reconocedor";
        }
        finally
        {
            G_ConectaBD.Close();
        }
    }

    protected void X0_CataMax(string instruccionSQL, params string[] valores)
    {
        SqlCommand exec = new SqlCommand(instruccionSQL, G_ConectaBD);
        X2_Parametros(exec, valores);
        G_ConectaBD.Open();

        try
        {
            SqlDataReader readerC = exec.ExecuteReader();
            while (readerC.Read())
            {
                // Keeps only the first column of the last row. X_maxp stays 1 when there are no
                // rows or the query fails.
                G_Columnas = String.Format("{0}ç", readerC[0]);
                G_Col = G_Columnas.Split('ç');
                X_maxp = G_Col[0];
            }
        }
        catch (SqlException)
        {
            // X1_Nombre uses this same text, so the label cannot show which of the two reads
            // failed.
            G_error = "Error: en la lectura";
        }
        finally
        {
            G_ConectaBD.Close();
        }
    }

    protected void X1_Nombre(string instruccionSQL, params string[] valores)
    {
        SqlCommand exec = new SqlCommand(instruccionSQL, G_ConectaBD);
        X2_Parametros(exec, valores);
        G_ConectaBD.Open();

        try
        {
            SqlDataReader readerC = exec.ExecuteReader();
            while (readerC.Read())
            {
                G_Columnas = String.Format("{0}ç", readerC[0]);
                G_Col = G_Columnas.Split('ç');
                // The last row wins. With no rows or on error, G_nombre stays "" and the title
                // ends in "Catalogo .- ".
                G_nombre = G_Col[0];
            }
        }
        catch (SqlException)
        {
            G_error = "Error: en la lectura";
        }
        finally
        {
            G_ConectaBD.Close();
        }
    }

    protected void Page_PreRender(object sender, EventArgs e)
    {
        // PreRender runs after the click handlers, so the error replaces any "Pagina x de y" text
        // they set.
        if (G_error.Length > 0) { lbltem.Text = G_error; }
    }

    protected void liscata_SelectedIndexChanged(object sender, EventArgs e)
    {
        // For a ListControl, Text returns the selected value, so the label shows the key rather
        // than the shown text.
        lbltit.Text = "Clave : " + liscata.Text;

        // For example, L_ncat "12" and value "A3" give "../$gf/12/fig_A3.gif".
        G_fig = "../$gf/" + L_ncat + "/fig_" + liscata.SelectedValue + ".gif";
        imgcat.ImageUrl = G_fig;

    }
}
