/*
 * Builds a data-entry form and a paged record list at run time from screen definitions returned by
 * stored procedures. On every request, Page_Init writes catalog-level JavaScript into phocat.
 * Page_Load then loads a control table (T_CTL) and one group table per control row into L_dataset.
 * A2_Proceso renders each group in one of six table layouts, adding server controls to phodatos
 * through Z0_Html. On the first request only, the body text and total row count go into ViewState,
 * the first list page is rendered into pholista, and an fn_inicio script is written into phoent.
 * Paging links recompute the page from ViewState and render the list again, while the add link
 * collects the generated controls' values into a comma list in Session before asking the browser
 * to open the insert page; shared fields such as G_String and G_Col carry results from the query
 * helpers to their callers, so the order of calls matters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

/// <summary>
/// Code-behind page whose protected control fields are matched by ID to the page's declared
/// controls; all generated output goes into the four placeholders phodatos, pholista, phoent and
/// phocat.
/// </summary>
public class e__quarimex_ele_xfrm : System.Web.UI.Page
{
    protected Image Image2;
    protected TableCell C_ba1_1;
    protected TableRow R_a1_1;
    protected Table tab_a1;
    protected LinkButton lnkmenu;
    protected TableCell C_a2_1;
    protected LinkButton lnkagre;
    protected TableCell C_a2_3;
    protected TableCell C_a2_4;
    protected TableCell C_a2_5;
    protected TableCell C_a2_6;
    protected TableRow R_a2_1;
    protected Table tab_a2;
    protected Label lbltran;
    protected TableCell C_b3_1;
    protected Label lbloper;
    protected TableCell C_b3_2;
    protected TableRow R_b3_1;
    protected Table tab_b3;
    protected Label lblemp;
    protected ImageButton imbcapt;
    protected TableCell TableCell1;
    protected ImageButton imblist;
    protected TableCell TableCell2;
    protected TableRow TableRow1;
    protected Table tab_a;
    /// <summary>
    /// Receives every generated form control and the table markup around it, in the order
    /// A2_Proceso emits them.
    /// </summary>
    protected PlaceHolder phodatos;
    /// <summary>
    /// Receives the fn_inicio script written on the first request only.
    /// </summary>
    protected PlaceHolder phoent;
    protected View pag1;
    protected LinkButton lnktope;
    protected TableCell C_W1_1;
    protected LinkButton lnkatra;
    protected TableCell C_W1_2;
    protected LinkButton lnkadel;
    protected TableCell C_W1_3;
    protected LinkButton lnkfond;
    protected TableCell C_W1_4;
    /// <summary>
    /// Rows-per-page text typed by the user; each paging handler parses it and raises anything
    /// below 1 (including unparsable text, which parses to 0) to 1.
    /// </summary>
    protected TextBox txtrxp;
    protected TableCell C_W1_5;
    protected TableRow R_w1_1;
    protected Table tab_w1;
    /// <summary>
    /// Shows "Pagina x de y", set by W3_Listando.
    /// </summary>
    protected Label lblpag;
    /// <summary>
    /// Receives the list table: a header from W1_GeneraEnc followed by body rows from
    /// W2_generaCuerpo.
    /// </summary>
    protected PlaceHolder pholista;
    protected View pag2;
    /// <summary>
    /// View index 0 is the capture form and index 1 is the list, switched by the two tab image
    /// buttons.
    /// </summary>
    protected MultiView mlvcapt;
    /// <summary>
    /// Shows the ID of whichever dynamic sort button was clicked (see X0_botones).
    /// </summary>
    protected Label Label1;
    /// <summary>
    /// Receives the catalog-level script functions written by I01_Niveles.
    /// </summary>
    protected PlaceHolder phocat;
    protected HtmlForm form1;

    /// <summary>
    /// Scratch string where each data row is joined with 'ç' before being split into G_Ren.
    /// </summary>
    string G_Renglones;
    string G_Columnas;
    /// <summary>
    /// First column of the last row read by W3_SQLString or K0_Execute. It is not reset before a
    /// query, so a query that returns no rows leaves the previous value in place.
    /// </summary>
    string G_String;
    string LX_nusr;
    string LX_nmod;
    string LX_ntra;
    string LX_ntop;
    string L_codigo;
    /// <summary>
    /// Current list page, rows per page and total rows. They are decimal so that LX_nren / LX_rxp
    /// keeps its fraction for Math.Ceiling, e.g. 25 / 10 = 2.5, which gives 3 pages.
    /// </summary>
    decimal LX_pag;
    decimal LX_rxp;
    decimal LX_nren;
    /// <summary>
    /// Taken from Session SG_tipsal; it chooses where the add and menu links navigate, with "0" as
    /// the fallback.
    /// </summary>
    string L_tipsal;

    /// <summary>
    /// A single connection shared by every query helper. Each helper opens and closes it around one
    /// command, so no helper may start a query while another helper's reader is open.
    /// </summary>
    SqlConnection G_ConectaBD = new SqlConnection(ConfigurationManager.AppSettings["G_DatosBD"]);
    /// <summary>
    /// Appended as the last argument of most procedure calls; the quotes are part of the string so
    /// it arrives as a SQL string literal. The zscreen002 call in A12_PrepGrupos passes the group
    /// number instead.
    /// </summary>
    string G_Clave = "'<procedure-key>'";

    public string[] G_script = new string[10];
    /// <summary>
    /// Holds T_CTL plus one T_GPO&lt;n&gt; table per group. It is refilled on every request before
    /// A2_Proceso reads it.
    /// </summary>
    DataSet L_dataset = new DataSet();
    /// <summary>
    /// Holds the list header (T_ENCA) and body (T_CUER). A19_ListInf clears its rows before each
    /// fill.
    /// </summary>
    DataSet W_dataset = new DataSet();
    /// <summary>
    /// Initial sizes do not matter; each Split replaces the array with one sized to the parts
    /// found.
    /// </summary>
    string[] G_Ren = new string[10];
    string[] G_Col = new string[20];
    /// <summary>
    /// Receives the text of any SqlException caught by the query helpers, which then return
    /// normally, leaving the dataset or G_String as it was.
    /// </summary>
    string G_err = "";
    /// <summary>
    /// Set from the body001 result on the first request and restored from ViewState on postbacks,
    /// before DataBind runs.
    /// </summary>
    public string LX_body = "";

    #region Sys_FontSize
    /// <summary>
    /// Its FontSize method turns a size string from the screen definition into the value assigned
    /// to Font.Size.
    /// </summary>
    Sys_FontSize F_FontSize = new Sys_FontSize();
    #endregion

    #region Sys_BorderStyle
    /// <summary>
    /// Its BorderStyle method turns a style string into the BorderStyle assigned to generated
    /// controls.
    /// </summary>
    Sys_BorderStyle F_BorderStyle = new Sys_BorderStyle();
    #endregion

    /// <summary>
    /// Starts with a single space. B1_LeeTags appends one comma-terminated value per field, so the
    /// result always ends with a comma.
    /// </summary>
    string LX_registro = " ";
    /// <summary>
    /// "fn_inicio();" after the first request and empty on postbacks.
    /// </summary>
    public string LX_funcion = "";
    /// <summary>
    /// Runs before Page_Load, so the catalog script is in phocat before any form markup is built;
    /// K0_Execute leaves the level count in G_String for I01_Niveles.
    /// </summary>
    protected void Page_Init(object sender, EventArgs e)
    {
        L_tipsal = string.Format("{0}", Session["SG_tipsal"]);
        // An empty session value becomes "0", which sends the switches in lnkagre_Click and
        // lnkmenu_Click to their "0" branch.
        if (L_tipsal.Length < 1) { L_tipsal = "0"; }
        // Single quotes in the session value are doubled so the value stays inside the quoted SQL
        // literal.
        K0_Execute("quarimex$2013..dt_e$_e$nivelcat_cont '" + string.Format("{0}", Session["SG_ncat"]).Replace("'", "''") + "'," + G_Clave);
        I01_Niveles(G_String);
    }
    /// <summary>
    /// Writes three script functions into phocat: the level count, the joined level names and the
    /// joined level values. For "0", all three just return 0 and no further queries run.
    /// </summary>
    protected void I01_Niveles(string e_niv_nreg)
    {
        if (e_niv_nreg.Equals("0"))
        {
            X4_EscHtml("\n<script language='JavaScript'>\n");
            X4_EscHtml("<!--\n");
            X4_EscHtml("function fn_nivcatcont()\n");
            X4_EscHtml("{\n");
            X4_EscHtml(" return 0; \n");
            X4_EscHtml("} \n");
            X4_EscHtml("function fn_nivcatnam()\n");
            X4_EscHtml("{\n");
            X4_EscHtml(" return 0; \n");
            X4_EscHtml("} \n");
            X4_EscHtml("function fn_nivcatval()\n");
            X4_EscHtml("{\n");
            X4_EscHtml(" return 0; \n");
            X4_EscHtml("} \n");
            X4_EscHtml("-->\n");
            X4_EscHtml("</script>\n");
            return;
        }
        // Convert.ToInt32 throws FormatException if the count is not numeric text.
        int L_nreg = Convert.ToInt32(e_niv_nreg);
        X4_EscHtml("\n<script language='JavaScript'>\n");
        X4_EscHtml("<!--\n");
        X4_EscHtml("function fn_nivcatcont()\n");
        X4_EscHtml("{\n");
        X4_EscHtml(" return " + L_nreg + "; \n");
        X4_EscHtml("} \n");
        X4_EscHtml("function fn_nivcatnam()\n");
        X4_EscHtml("{\n");
        // Sized nreg+1 because the return expression uses indexes 1 through nreg and leaves index
        // 0 empty.
        X4_EscHtml(" var ARR_CATNAM = new Array(" + (L_nreg + 1) + "); \n");
        // W1_NivelesCat writes the second column of each returned row as a script line between the
        // array declaration and the return statement.
        W1_NivelesCat("quarimex$2013..dt_e$_e$nivelcatnam '" + string.Format("{0}", Session["SG_ncat"]).Replace("'", "''") + "'," + G_Clave);
        string WG_Conclu = " return ";
        // Builds the return expression with '[]' between entries. For nreg 3 the loop yields "
        // return ARR_CATNAM[1]+'[]'+ARR_CATNAM[2]+'[]'+ARR_CATNAM[3]+'[]'+".
        for (int L_niv = 1; L_niv <= L_nreg; L_niv ++)
        {
            WG_Conclu = WG_Conclu + "ARR_CATNAM[" + L_niv + "]+'[]'+";
        }
        // The "::" marker makes the trailing separator unique, so the Replace on the next line
        // removes only that final +'[]'+ and ends the statement, e.g. "...ARR_CATNAM[3]; \n".
        WG_Conclu = WG_Conclu + "::";
        WG_Conclu = WG_Conclu.Replace("+'[]'+::", "; \n");
        X4_EscHtml(WG_Conclu);
        X4_EscHtml("} \n");
        X4_EscHtml("function fn_nivcatval()\n");
        X4_EscHtml("{\n");
        X4_EscHtml(" var ARR_CATVAL = new Array(" + (L_nreg + 1) + "); \n");
        // Same as the name block, but the rows come from nivelcatval and fill ARR_CATVAL.
        W1_NivelesCat("quarimex$2013..dt_e$_e$nivelcatval '" + string.Format("{0}", Session["SG_ncat"]).Replace("'", "''") + "'," + G_Clave);
        WG_Conclu = " return ";
        for (int L_niv = 1; L_niv <= L_nreg; L_niv ++)
        {
            WG_Conclu = WG_Conclu + "ARR_CATVAL[" + L_niv + "]+'[]'+";
        }
        WG_Conclu = WG_Conclu + "::";
        WG_Conclu = WG_Conclu.Replace("+'[]'+::", "; \n");
        X4_EscHtml(WG_Conclu);
        X4_EscHtml("} \n");
        X4_EscHtml("-->\n");
        X4_EscHtml("</script>\n");
    }
    /* Page Load ---------------------------------------------------------------------------*/
    protected void Page_Load(object sender, EventArgs e)
    {
        A1_Principio();
        A2_Proceso();
    }

    protected void A1_Principio()
    {
        LX_nusr = string.Format("{0}", Session["SG_nusr"]);
        LX_nmod = string.Format("{0}", Session["SG_nmod"]);
        LX_ntra = string.Format("{0}", Session["SG_ntra"]);
        LX_ntop = string.Format("{0}", Session["SG_ntop"]);
        // Each link's text is raw image markup that swaps to the "-over" image on mouseover and
        // back on mouseout.
        lnkmenu.Text = "<img src=\"../$di/$def/$bot/Boton-Inicio.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Inicio-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Inicio.png\"'/>";
        lnkagre.Text = "<img src=\"../$di/$def/$bot/Boton-Agregar.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Agregar-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Agregar.png\"'/>";
        lbltran.Text = "Catalogo de ";
        lbloper.Text = "(" + string.Format("{0}", Session["SG_nomt"]) + ")";
        lnktope.Text = "<img src=\"../$di/$def/$bot/Boton-Flecha-tope.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Flecha-tope-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Flecha-tope.png\"'/>";
        lnkatra.Text = "<img src=\"../$di/$def/$bot/Boton-Flecha-Atras.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Flecha-Atras-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Flecha-Atras.png\"'/>";
        lnkadel.Text = "<img src=\"../$di/$def/$bot/Boton-Flecha-Adelante.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Flecha-Adelante-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Flecha-Adelante.png\"'/>";
        lnkfond.Text = "<img src=\"../$di/$def/$bot/Boton-Flecha-fondo.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Flecha-fondo-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Flecha-fondo.png\"'/>";
        // T_CTL has one row per group; A12_PrepGrupos and A2_Proceso read its columns as group
        // number, layout model, count of leading <br> tags, and a suffix written straight after
        // the table id.
        A11_PrepInf("T_CTL", "quarimex$2013..dt_e$_e$zscreen001 " + LX_ntra + "," + G_Clave);
        // Runs on every request so the dynamic controls are re-created with the same IDs on
        // postbacks.
        A12_PrepGrupos();
        // First-request work: message label, body text, list setup and the fn_inicio script.
        if (!IsPostBack)
        {
            lblemp.Text = string.Format("{0}", Session["SG_mens"]);
            // The body001 result is saved in ViewState so later postbacks reuse it without another
            // query.
            W3_SQLString("quarimex$2013..dt_e$_e$body001 " + LX_ntra + "," + G_Clave);
            ViewState["SG_tbody"] = G_String;
            LX_body = G_String;
            // Sets up the paging ViewState keys and renders the first list page.
            A13_UnaVes();
            X3_EscHtml("\n" + "<script language='JavaScript'>\n");
            X3_EscHtml("<!--\n");
            X3_EscHtml("function fn_inicio()\n");
            X3_EscHtml("{\n");
            // C1_IniciaDatos writes its rows between the braces emitted above and below, forming
            // the body of fn_inicio.
            C1_IniciaDatos("quarimex$2013..dt_e$_e$dat001 " + LX_ntra + "," + G_Clave);
            X3_EscHtml("}\n");
            X3_EscHtml("-->\n");
            X3_EscHtml("</script>\n");
            LX_funcion = "fn_inicio();";
            // Evaluates the page's binding expressions with LX_body and LX_funcion already set;
            // the return skips the postback branch.
            DataBind();
            return;
        }
        LX_body = string.Format("{0}", ViewState["SG_tbody"]);
        LX_funcion = "";
        DataBind();
    }

    /// <summary>
    /// Saves the total row count from zscreen012 in V_nren, the rows-per-page text as typed in
    /// V_rxp (W3_Listando clamps it), and page 1 in V_pag, then renders the list.
    /// </summary>
    protected void A13_UnaVes()
    {
        W3_SQLString("quarimex$2013..dt_e$_e$zscreen012 " + LX_ntra + "," + G_Clave);
        ViewState["V_nren"] = G_String;
        ViewState["V_rxp"] = txtrxp.Text;
        ViewState["V_pag"] = 1;
        W3_Listando();
    }
    /// <summary>
    /// Fills the table named e_nomtab in L_dataset. On SqlException the text goes to G_err and
    /// nothing is rethrown; Close in finally also covers the failure path, and calling Close on a
    /// closed connection has no effect.
    /// </summary>
    protected void A11_PrepInf(string e_nomtab, string instruccionSQL)
    {
        SqlCommand myselectcommand = new SqlCommand(instruccionSQL, G_ConectaBD);
        SqlDataAdapter adapter = new SqlDataAdapter(myselectcommand);
        try
        {
            G_ConectaBD.Open();
            adapter.Fill(L_dataset, e_nomtab);
            G_ConectaBD.Close();
        }
        catch (SqlException ex)
        {
            G_err = string.Format("{0}", ex);
        }
        finally { G_ConectaBD.Close(); }
    }
    /// <summary>
    /// For each T_CTL row, loads that group's field definitions into a table named "T_GPO" plus the
    /// group number, which is the name the A21x layout methods look up.
    /// </summary>
    protected void A12_PrepGrupos()
    {
        foreach (DataRow dr in L_dataset.Tables["T_CTL"].Rows)
        {
            // Formatting and splitting turns each column into its string form; DBNull formats as
            // an empty string.
            G_Renglones = string.Format("{0}ç{1}ç{2}ç{3}", dr[0], dr[1], dr[2], dr[3]);
            G_Ren = G_Renglones.Split('ç');
            A11_PrepInf("T_GPO" + G_Ren[0], "quarimex$2013..dt_e$_e$zscreen002 " + LX_ntra + "," + G_Ren[0]);
        }
    }
    /// <summary>
    /// Clear removes the rows of every table in W_dataset, not only e_nomtab. The header must
    /// therefore be rendered before the body query runs, as W3_Listando does.
    /// </summary>
    protected void A19_ListInf(string e_nomtab, string instruccionSQL)
    {
        W_dataset.Clear();
        SqlCommand myselectcommand = new SqlCommand(instruccionSQL, G_ConectaBD);
        SqlDataAdapter adapter = new SqlDataAdapter(myselectcommand);
        try
        {
            G_ConectaBD.Open();
            adapter.Fill(W_dataset, e_nomtab);
            G_ConectaBD.Close();
        }
        catch (SqlException ex)
        {
            G_err = string.Format("{0}", ex);
        }
        finally { G_ConectaBD.Close(); }
    }
    /// <summary>
    /// Chooses a layout from T_CTL column 1 for each group; any value outside 1 to 6 uses layout
    /// one.
    /// </summary>
    protected void A2_Proceso()
    {
        foreach (DataRow dr in L_dataset.Tables["T_CTL"].Rows)
        {
            G_Renglones = string.Format("{0}ç{1}ç{2}ç{3}", dr[0], dr[1], dr[2], dr[3]);
            G_Ren = G_Renglones.Split('ç');
            switch (G_Ren[1])
            {
                case "1":
                    A211_ModeloUno(G_Ren[0], G_Ren[1], G_Ren[2], G_Ren[3]);
                    break;
                case "2":
                    A212_ModeloDos(G_Ren[0], G_Ren[1], G_Ren[2], G_Ren[3]);
                    break;
                case "3":
                    A213_ModeloTres(G_Ren[0], G_Ren[1], G_Ren[2], G_Ren[3]);
                    break;
                case "4":
                    A214_ModeloCuatro(G_Ren[0], G_Ren[1], G_Ren[2], G_Ren[3]);
                    break;
                case "5":
                    A215_ModeloCinco(G_Ren[0], G_Ren[1], G_Ren[2], G_Ren[3]);
                    break;
                case "6":
                    A216_ModeloSeis(G_Ren[0], G_Ren[1], G_Ren[2], G_Ren[3]);
                    break;
                default:
                    A211_ModeloUno(G_Ren[0], G_Ren[1], G_Ren[2], G_Ren[3]);
                    break;
            }
        }
    }
    /// <summary>
    /// Layout one renders one table row, with a "label :" cell and a control cell for each field.
    /// </summary>
    protected void A211_ModeloUno(string L_GPO, string L_MODE, string L_brs, string L_STYL)
    {
        string L_Grupo = "T_GPO" + L_GPO;
        // Emits L_brs line breaks before the table; Convert.ToInt32 throws on non-numeric text.
        Z0_brs(Convert.ToInt32(L_brs));
        // L_STYL is written straight after the id value, so any further attributes it holds need
        // their own leading space.
        X1_EscHtml("<TABLE id=tabla_" + L_GPO + L_STYL + "> \n");
        X1_EscHtml("<TR> \n");
        foreach (DataRow dr in L_dataset.Tables[L_Grupo].Rows)
        {
            // Group rows need at least 19 columns. Z0_Html takes 7 as the control kind, 1 as the
            // ID, 2 as the max length, 3 as the catalog number, 4 as the width, 8 to 16 as the
            // bold flag, colours, font, size, border, initial value and tooltip, 17 as the list
            // items and 18 as the double-click mode.
            G_Columnas = string.Format("{0}ç{1}ç{2}ç{3}ç{4}ç{5}ç{6}ç{7}ç{8}ç{9}ç{10}ç{11}ç{12}ç{13}ç{14}ç{15}ç{16}ç{17}ç{18}", dr[0], dr[1], dr[2], dr[3], dr[4], dr[5], dr[6], dr[7], dr[8], dr[9], dr[10], dr[11], dr[12], dr[13], dr[14], dr[15], dr[16], dr[17], dr[18]);
            G_Col = G_Columnas.Split('ç');
            // Column 6 is appended directly after "<td" as extra cell attributes, so it must start
            // with a space if it is not empty.
            X1_EscHtml("<td" + G_Col[6] + ">" + G_Col[0] + " :</td> \n" +
                   " <td" + G_Col[6] + ">");
            Z0_Html(G_Col[7], G_Col[1], G_Col[2], G_Col[3], G_Col[4], G_Col[8], G_Col[9], G_Col[10],
                    G_Col[11], G_Col[12], G_Col[13], G_Col[14], G_Col[15], G_Col[16], G_Col[17], L_Grupo, G_Col[18]);
            X1_EscHtml("</td> \n");
        }
        X1_EscHtml("</tr></table> \n");
    }
    /// <summary>
    /// Layout two makes two passes over the same rows: a centred label row first, then a row of
    /// controls beneath, so the labels line up with their controls column by column.
    /// </summary>
    protected void A212_ModeloDos(string L_GPO, string L_MODE, string L_brs, string L_STYL)
    {
        string L_Grupo = "T_GPO" + L_GPO;
        Z0_brs(Convert.ToInt32(L_brs));
        X1_EscHtml("<table id=tabla_" + L_GPO + L_STYL + "> \n");
        X1_EscHtml("<tr> \n");
        foreach (DataRow dr in L_dataset.Tables[L_Grupo].Rows)
        {
            // The label pass reads only the first seven columns.
            G_Columnas = string.Format("{0}ç{1}ç{2}ç{3}ç{4}ç{5}ç{6}", dr[0], dr[1], dr[2], dr[3], dr[4], dr[5], dr[6]);
            G_Col = G_Columnas.Split('ç');
            X1_EscHtml("<td " + G_Col[6] + " align='Center'>" +
                       G_Col[0] + "</td> \n");
        }
        X1_EscHtml("</tr> \n");
        X1_EscHtml("<tr> \n");
        foreach (DataRow dr in L_dataset.Tables[L_Grupo].Rows)
        {
            G_Columnas = string.Format("{0}ç{1}ç{2}ç{3}ç{4}ç{5}ç{6}ç{7}ç{8}ç{9}ç{10}ç{11}ç{12}ç{13}ç{14}ç{15}ç{16}ç{17}ç{18}", dr[0], dr[1], dr[2], dr[3], dr[4], dr[5], dr[6], dr[7], dr[8], dr[9], dr[10], dr[11], dr[12], dr[13], dr[14], dr[15], dr[16], dr[17], dr[18]);
            G_Col = G_Columnas.Split('ç');
            X1_EscHtml("<td " + G_Col[6] + " align='Center'> \n");
            Z0_Html(G_Col[7], G_Col[1], G_Col[2], G_Col[3], G_Col[4], G_Col[8], G_Col[9], G_Col[10],
                    G_Col[11], G_Col[12], G_Col[13], G_Col[14], G_Col[15], G_Col[16], G_Col[17], L_Grupo, G_Col[18]);
            X1_EscHtml("</td> \n");
        }
        X1_EscHtml("</tr> \n");
        X1_EscHtml("</table> \n");
    }
    /// <summary>
    /// Layout three gives each field its own table row, with column 5 as the row's attributes, a
    /// "label :" cell and a control cell.
    /// </summary>
    protected void A213_ModeloTres(string L_GPO, string L_MODE, string L_brs, string L_STYL)
    {
        string L_Grupo = "T_GPO" + L_GPO;
        Z0_brs(Convert.ToInt32(L_brs));
        X1_EscHtml("<table id=tabla_" + L_GPO + L_STYL + "> \n");
        foreach (DataRow dr in L_dataset.Tables[L_Grupo].Rows)
        {
            G_Columnas = string.Format("{0}ç{1}ç{2}ç{3}ç{4}ç{5}ç{6}ç{7}ç{8}ç{9}ç{10}ç{11}ç{12}ç{13}ç{14}ç{15}ç{16}ç{17}ç{18}", dr[0], dr[1], dr[2], dr[3], dr[4], dr[5], dr[6], dr[7], dr[8], dr[9], dr[10], dr[11], dr[12], dr[13], dr[14], dr[15], dr[16], dr[17], dr[18]);
            G_Col = G_Columnas.Split('ç');
            X1_EscHtml("<tr" + G_Col[5] + "><td" + G_Col[6] + ">" + G_Col[0] + " :</td> \n" +
                   " <td" + G_Col[6] + ">");
            Z0_Html(G_Col[7], G_Col[1], G_Col[2], G_Col[3], G_Col[4], G_Col[8], G_Col[9], G_Col[10],
                    G_Col[11], G_Col[12], G_Col[13], G_Col[14], G_Col[15], G_Col[16], G_Col[17], L_Grupo, G_Col[18]);
            X1_EscHtml("</td></tr> \n");
        }
        X1_EscHtml("</table> \n");
    }
    /// <summary>
    /// Layout four puts all fields in one row, each control followed by a ".- label" cell.
    /// </summary>
    protected void A214_ModeloCuatro(string L_GPO, string L_MODE, string L_brs, string L_STYL)
    {
        string L_Grupo = "T_GPO" + L_GPO;
        Z0_brs(Convert.ToInt32(L_brs));
        X1_EscHtml("<TABLE id=tabla_" + L_GPO + L_STYL + "> \n");
        X1_EscHtml("<TR> \n");
        foreach (DataRow dr in L_dataset.Tables[L_Grupo].Rows)
        {
            G_Columnas = string.Format("{0}ç{1}ç{2}ç{3}ç{4}ç{5}ç{6}ç{7}ç{8}ç{9}ç{10}ç{11}ç{12}ç{13}ç{14}ç{15}ç{16}ç{17}ç{18}", dr[0], dr[1], dr[2], dr[3], dr[4], dr[5], dr[6], dr[7], dr[8], dr[9], dr[10], dr[11], dr[12], dr[13], dr[14], dr[15], dr[16], dr[17], dr[18]);
            G_Col = G_Columnas.Split('ç');
            X1_EscHtml("<td" + G_Col[6] + "> \n");
            Z0_Html(G_Col[7], G_Col[1], G_Col[2], G_Col[3], G_Col[4], G_Col[8], G_Col[9], G_Col[10],
                    G_Col[11], G_Col[12], G_Col[13], G_Col[14], G_Col[15], G_Col[16], G_Col[17], L_Grupo, G_Col[18]);
            X1_EscHtml("</td> \n");
            X1_EscHtml("<td" + G_Col[6] + "> .- " + G_Col[0] + "</td> \n");
        }
        X1_EscHtml("</tr></table> \n");
    }
    /// <summary>
    /// Layout five gives each field its own row, with the control first and then a ": label" cell.
    /// </summary>
    protected void A215_ModeloCinco(string L_GPO, string L_MODE, string L_brs, string L_STYL)
    {
        string L_Grupo = "T_GPO" + L_GPO;
        Z0_brs(Convert.ToInt32(L_brs));
        X1_EscHtml("<table id=tabla_" + L_GPO + L_STYL + "> \n");
        foreach (DataRow dr in L_dataset.Tables[L_Grupo].Rows)
        {
            G_Columnas = string.Format("{0}ç{1}ç{2}ç{3}ç{4}ç{5}ç{6}ç{7}ç{8}ç{9}ç{10}ç{11}ç{12}ç{13}ç{14}ç{15}ç{16}ç{17}ç{18}", dr[0], dr[1], dr[2], dr[3], dr[4], dr[5], dr[6], dr[7], dr[8], dr[9], dr[10], dr[11], dr[12], dr[13], dr[14], dr[15], dr[16], dr[17], dr[18]);
            G_Col = G_Columnas.Split('ç');
            X1_EscHtml("<tr" + G_Col[5] + "><td" + G_Col[6] + "> \n");
            Z0_Html(G_Col[7], G_Col[1], G_Col[2], G_Col[3], G_Col[4], G_Col[8], G_Col[9], G_Col[10],
                    G_Col[11], G_Col[12], G_Col[13], G_Col[14], G_Col[15], G_Col[16], G_Col[17], L_Grupo, G_Col[18]);
            X1_EscHtml("</td> \n");
            X1_EscHtml("<td" + G_Col[6] + "> : " + G_Col[0] + "</td></tr> \n");
        }
        X1_EscHtml("</table> \n");
    }
    /// <summary>
    /// Layout six ignores L_STYL and writes no labels: each control follows an empty cell in a
    /// single row.
    /// </summary>
    protected void A216_ModeloSeis(string L_GPO, string L_MODE, string L_brs, string L_STYL)
    {
        string L_Grupo = "T_GPO" + L_GPO;
        Z0_brs(Convert.ToInt32(L_brs));
        X1_EscHtml("<TABLE id=tabla_" + L_GPO + "> \n");
        X1_EscHtml("<TR> \n");
        foreach (DataRow dr in L_dataset.Tables[L_Grupo].Rows)
        {
            G_Columnas = string.Format("{0}ç{1}ç{2}ç{3}ç{4}ç{5}ç{6}ç{7}ç{8}ç{9}ç{10}ç{11}ç{12}ç{13}ç{14}ç{15}ç{16}ç{17}ç{18}", dr[0], dr[1], dr[2], dr[3], dr[4], dr[5], dr[6], dr[7], dr[8], dr[9], dr[10], dr[11], dr[12], dr[13], dr[14], dr[15], dr[16], dr[17], dr[18]);
            G_Col = G_Columnas.Split('ç');
            X1_EscHtml("<td></td> \n <td>");
            Z0_Html(G_Col[7], G_Col[1], G_Col[2], G_Col[3], G_Col[4], G_Col[8], G_Col[9], G_Col[10],
                    G_Col[11], G_Col[12], G_Col[13], G_Col[14], G_Col[15], G_Col[16], G_Col[17], L_Grupo, G_Col[18]);
            X1_EscHtml("</td> \n");
        }
        X1_EscHtml("</tr></table> \n");
    }

    /* Controles de Usuario  .............................................*/
    protected void imbcapt_Click(object sender, ImageClickEventArgs e)
    {
        Session["SG_mens"] = "";
        lblemp.Text = "";
        imbcapt.ImageUrl = "../$mu/ZA_cejizqA.gif";
        imblist.ImageUrl = "../$mu/ZA_cejderB.gif";
        mlvcapt.ActiveViewIndex = 0;
    }

    /// <summary>
    /// Shows the list view and re-renders the list using the rows-per-page value currently in
    /// txtrxp.
    /// </summary>
    protected void imblist_Click(object sender, ImageClickEventArgs e)
    {
        Session["SG_mens"] = "";
        lblemp.Text = "";
        imbcapt.ImageUrl = "../$mu/ZA_cejizqB.gif";
        imblist.ImageUrl = "../$mu/ZA_cejderA.gif";
        mlvcapt.ActiveViewIndex = 1;
        ViewState["V_rxp"] = txtrxp.Text;
        W3_Listando();
    }
    /// <summary>
    /// X1 to X4 each append a Literal to a different placeholder (phodatos, pholista, phoent,
    /// phocat), so output order equals call order.
    /// </summary>
    protected void X1_EscHtml(string Linea)
    {
        Literal litLinea = new Literal();
        litLinea.Text = Linea;
        phodatos.Controls.Add(litLinea);
    }
    protected void X2_EscHtml(string Linea)
    {
        Literal litLinea = new Literal();
        litLinea.Text = Linea;
        pholista.Controls.Add(litLinea);
    }
    protected void X3_EscHtml(string Linea)
    {
        Literal litLinea = new Literal();
        litLinea.Text = Linea;
        phoent.Controls.Add(litLinea);
    }
    /// <summary>
    /// Writes e_brs "&lt;br&gt;" tags followed by " \n"; for example, 2 gives "&lt;br&gt;&lt;br&gt;
    /// \n", and 0 or a negative number gives only " \n".
    /// </summary>
    protected void Z0_brs(int e_brs)
    {
        string LX_brs = "";
        for (int L_brs = 1; L_brs <= e_brs; L_brs++)
        {
            LX_brs = LX_brs + "<br>";
        }
        X1_EscHtml(LX_brs + " \n");
    }
    /// <summary>
    /// Picks a control builder from the kind code in HTML, defaulting to a plain text box. TAMA,
    /// LONG, NCAT and GRAF are converted with Convert.ToInt32 only in the branches that pass them,
    /// so non-numeric text there throws FormatException. GRUP is the group table name.
    /// </summary>
    protected void Z0_Html(string HTML, string NOMB, string TAMA, string NCAT, string LONG,
                           string HBOL, string HBAK, string HBGC, string HCLR, string HLET,
                           string HTAM, string HBST, string HVAL, string HTOL, string HLIS,
                           string GRUP, string GRAF)
    {
        switch (HTML)
        {
            case "1":
                Z1_TextoSimple(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(NCAT), Convert.ToInt32(LONG),
                               HBOL, HBAK, HBGC, HCLR, HLET, HTAM, HBST, HVAL, HTOL, Convert.ToInt32(GRAF));
                break;
            case "2":
                Z2_TextoPass(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(LONG), HBAK, HBGC, HCLR,
                             HLET, HTAM, HBST, HVAL, HTOL);
                break;
            case "3":
                Z3_TextoLec(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(LONG),
                            HBOL, HBAK, HBGC, HCLR, HLET, HTAM, HBST, HVAL, HTOL);
                break;
            case "4":
                Z4_TextoOculto(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(LONG), HBAK, HBGC, HCLR,
                              HLET, HTAM, HBST, HVAL, HTOL);
                break;
            case "5":
                Z5_TextoArea(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(LONG),
                            HBOL, HBAK, HBGC, HCLR, HLET, HTAM, HBST, HVAL, HTOL, Convert.ToInt32(NCAT));
                break;
            case "6":
                Z6_Etiqueta(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(LONG), HBOL, HBAK, HBGC, HCLR,
                           HLET, HTAM, HBST, HVAL, HTOL);
                break;
            case "7":
                Z7_Imagen(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(LONG), HBAK, HBGC, HCLR, HLET,
                          HTAM, HBST, HVAL, HTOL);
                break;
            case "8":
                Z8_Check(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(LONG), HBOL, HBAK, HBGC, HCLR, HLET,
                        HTAM, HBST, HVAL, HTOL);
                break;
            case "9":
                Z9_Radio(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(LONG),
                        HBOL, HBAK, HBGC, HCLR, HLET, HTAM, HBST, HVAL, HTOL, GRUP);
                break;
            case "10":
                Z10_Lista(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(LONG), HBOL, HBAK, HBGC, HCLR, HLET,
                         HTAM, HBST, HVAL, HTOL, HLIS);
                break;
            case "11":
                Z11_ListaAvi(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(LONG), HBOL, HBAK, HBGC, HCLR, HLET,
                            HTAM, HBST, HVAL, HTOL, HLIS);
                break;
            case "12":
                Z12_Video(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(LONG), HBAK, HBGC, HCLR, HLET,
                         HTAM, HBST, HVAL, HTOL);
                break;
            default:
                Z1_TextoSimple(NOMB, Convert.ToInt32(TAMA), Convert.ToInt32(NCAT), Convert.ToInt32(LONG),
                               HBOL, HBAK, HBGC, HCLR, HLET, HTAM, HBST, HVAL, HTOL, Convert.ToInt32(GRAF));
                break;
        }
    }
    /// <summary>
    /// Plain text box. The double-click action depends on NCAT: positive calls a page script chosen
    /// by GRAF (e.g. NCAT 7 with GRAF 1 gives "fn_graf(7,this);", GRAF 2 gives fn_upload, anything
    /// else gives "fn_catalog(7,this);"), 0 restores the initial value, and negative calls fn_fech.
    /// </summary>
    protected void Z1_TextoSimple(string NOMB, int TAMA, int NCAT, int LONG, string HBOL, string HBAK, string HBGC, string HCLR, string HLET,
                                 string HTAM, string HBST, string HVAL, string HTOL, int GRAF)
    {
        TextBox txtEntra = new TextBox();
        txtEntra.ID = NOMB;
        txtEntra.MaxLength = TAMA;
        // An int converts to a pixel Unit, so LONG is the width in pixels.
        txtEntra.Width = LONG;
        txtEntra.Text = HVAL;
        if (HBGC != "") { txtEntra.BackColor = System.Drawing.Color.FromName(HBGC); }
        if (HCLR != "") { txtEntra.ForeColor = System.Drawing.Color.FromName(HCLR); }
        if (HLET != "") { txtEntra.Font.Name = HLET; }
        if (HBST != "") { txtEntra.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
        if (HTOL != "") { txtEntra.ToolTip = HTOL; }
        if (HTAM != "") { txtEntra.Font.Size = F_FontSize.FontSize(HTAM); }
        // Any HBOL other than "0", including an empty string, turns bold on.
        if (HBOL != "0") { txtEntra.Font.Bold = true; }
        if (NCAT > 0) {
            switch (GRAF)
            {
                case 1: txtEntra.Attributes.Add("ondblclick", "fn_graf(" + NCAT + ",this);");
                        break;
                case 2: txtEntra.Attributes.Add("ondblclick", "fn_upload(this);");
                        break;
                default: txtEntra.Attributes.Add("ondblclick", "fn_catalog(" + NCAT + ",this);");
                        break;
            }
        }
        if (NCAT == 0)
        {
            // HVAL is JavaScript-string encoded, so quotes in it do not end the inline string.
            txtEntra.Attributes.Add("ondblclick", "document.getElementById('" + NOMB + "').value='" + HttpUtility.JavaScriptStringEncode(HVAL) + "';");
        }
        if (NCAT < 0)
        {
            txtEntra.Attributes.Add("ondblclick", "fn_fech(this);");
        }
        phodatos.Controls.Add(txtEntra);
    }
    /// <summary>
    /// Password box. In Password mode a TextBox does not render its Text back to the browser, so
    /// HVAL is not shown. The bold flag is not passed here.
    /// </summary>
    protected void Z2_TextoPass(string NOMB, int TAMA, int LONG, string HBAK, string HBGC, string HCLR, string HLET,
                               string HTAM, string HBST, string HVAL, string HTOL)
    {
        TextBox txtEntra = new TextBox();
        txtEntra.TextMode = TextBoxMode.Password;
        txtEntra.ID = NOMB;
        txtEntra.MaxLength = TAMA;
        txtEntra.Width = LONG;
        txtEntra.Text = HVAL;
        if (HBGC != "") { txtEntra.BackColor = System.Drawing.Color.FromName(HBGC); }
        if (HCLR != "") { txtEntra.ForeColor = System.Drawing.Color.FromName(HCLR); }
        if (HLET != "") { txtEntra.Font.Name = HLET; }
        if (HBST != "") { txtEntra.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
        if (HTOL != "") { txtEntra.ToolTip = HTOL; }
        if (HTAM != "") { txtEntra.Font.Size = F_FontSize.FontSize(HTAM); }
        phodatos.Controls.Add(txtEntra);
    }
    /// <summary>
    /// Read-only text box. A ReadOnly TextBox keeps its server-side Text on postback, so B1_LeeTags
    /// reads HVAL rather than any client-side change.
    /// </summary>
    protected void Z3_TextoLec(string NOMB, int TAMA, int LONG, string HBOL, string HBAK, string HBGC, string HCLR, string HLET,
                              string HTAM, string HBST, string HVAL, string HTOL)
    {
        TextBox txtEntra = new TextBox();
        txtEntra.ReadOnly = true;
        txtEntra.ID = NOMB;
        txtEntra.MaxLength = TAMA;
        txtEntra.Width = LONG;
        txtEntra.Text = HVAL;
        if (HBGC != "") { txtEntra.BackColor = System.Drawing.Color.FromName(HBGC); }
        if (HCLR != "") { txtEntra.ForeColor = System.Drawing.Color.FromName(HCLR); }
        if (HLET != "") { txtEntra.Font.Name = HLET; }
        if (HBST != "") { txtEntra.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
        if (HTOL != "") { txtEntra.ToolTip = HTOL; }
        if (HTAM != "") { txtEntra.Font.Size = F_FontSize.FontSize(HTAM); }
        if (HBOL != "0") { txtEntra.Font.Bold = true; }
        phodatos.Controls.Add(txtEntra);
    }
    /// <summary>
    /// Hidden field carrying only the ID and HVAL; the size and style arguments are not applied.
    /// </summary>
    protected void Z4_TextoOculto(string NOMB, int TAMA, int LONG, string HBAK, string HBGC, string HCLR, string HLET,
                                 string HTAM, string HBST, string HVAL, string HTOL)
    {
        HiddenField txtEntra = new HiddenField();
        txtEntra.ID = NOMB;
        txtEntra.Value = HVAL;
        phodatos.Controls.Add(txtEntra);
    }
    /// <summary>
    /// Multi-line text box using NCAT as its visible row count. MaxLength has no effect in
    /// MultiLine mode.
    /// </summary>
    protected void Z5_TextoArea(string NOMB, int TAMA, int LONG, string HBOL, string HBAK, string HBGC, string HCLR, string HLET,
                               string HTAM, string HBST, string HVAL, string HTOL, int NCAT)
    {
        TextBox txtEntra = new TextBox();
        txtEntra.TextMode = TextBoxMode.MultiLine;
        txtEntra.ID = NOMB;
        txtEntra.MaxLength = TAMA;
        txtEntra.Width = LONG;
        txtEntra.Text = HVAL;
        txtEntra.Rows = NCAT;
        if (HBGC != "") { txtEntra.BackColor = System.Drawing.Color.FromName(HBGC); }
        if (HCLR != "") { txtEntra.ForeColor = System.Drawing.Color.FromName(HCLR); }
        if (HLET != "") { txtEntra.Font.Name = HLET; }
        if (HBST != "") { txtEntra.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
        if (HTOL != "") { txtEntra.ToolTip = HTOL; }
        if (HTAM != "") { txtEntra.Font.Size = F_FontSize.FontSize(HTAM); }
        if (HBOL != "0") { txtEntra.Font.Bold = true; }
        phodatos.Controls.Add(txtEntra);
    }
    /// <summary>
    /// Label showing HVAL. B1_LeeTags has no case for kind 6, so labels contribute "0" to the saved
    /// record.
    /// </summary>
    protected void Z6_Etiqueta(string NOMB, int TAMA, int LONG, string HBOL, string HBAK, string HBGC, string HCLR, string HLET,
                              string HTAM, string HBST, string HVAL, string HTOL)
    {
        Label txtEntra = new Label();
        txtEntra.ID = NOMB;
        txtEntra.Width = LONG;
        if (HBGC != "") { txtEntra.BackColor = System.Drawing.Color.FromName(HBGC); }
        if (HCLR != "") { txtEntra.ForeColor = System.Drawing.Color.FromName(HCLR); }
        if (HLET != "") { txtEntra.Font.Name = HLET; }
        if (HBST != "") { txtEntra.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
        if (HTOL != "") { txtEntra.ToolTip = HTOL; }
        if (HTAM != "") { txtEntra.Font.Size = F_FontSize.FontSize(HTAM); }
        if (HBOL != "0") { txtEntra.Font.Bold = true; }
        txtEntra.Text = HVAL;
        phodatos.Controls.Add(txtEntra);
    }

    /// <summary>
    /// Image whose URL is HVAL. Kind 7 is also absent from B1_LeeTags and records as "0".
    /// </summary>
    protected void Z7_Imagen(string NOMB, int TAMA, int LONG, string HBAK, string HBGC, string HCLR, string HLET,
                           string HTAM, string HBST, string HVAL, string HTOL)
    {
        Image imgEntra = new Image();
        imgEntra.ID = NOMB;
        imgEntra.ImageUrl = HVAL;
        if (HBGC != "") { imgEntra.BackColor = System.Drawing.Color.FromName(HBGC); }
        if (HCLR != "") { imgEntra.ForeColor = System.Drawing.Color.FromName(HCLR); }
        if (HLET != "") { imgEntra.Font.Name = HLET; }
        if (HBST != "") { imgEntra.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
        if (HTOL != "") { imgEntra.ToolTip = HTOL; }
        if (HTAM != "") { imgEntra.Font.Size = F_FontSize.FontSize(HTAM); }
        phodatos.Controls.Add(imgEntra);
    }
    /// <summary>
    /// Check box with HVAL as its caption; B1_LeeTags records its Checked state as "True" or
    /// "False".
    /// </summary>
    protected void Z8_Check(string NOMB, int TAMA, int LONG, string HBOL, string HBAK, string HBGC, string HCLR, string HLET,
                           string HTAM, string HBST, string HVAL, string HTOL)
    {
        CheckBox chkEntra = new CheckBox();
        chkEntra.ID = NOMB;
        chkEntra.Text = HVAL;
        if (HBGC != "") { chkEntra.BackColor = System.Drawing.Color.FromName(HBGC); }
        if (HCLR != "") { chkEntra.ForeColor = System.Drawing.Color.FromName(HCLR); }
        if (HLET != "") { chkEntra.Font.Name = HLET; }
        if (HBST != "") { chkEntra.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
        if (HTOL != "") { chkEntra.ToolTip = HTOL; }
        if (HTAM != "") { chkEntra.Font.Size = F_FontSize.FontSize(HTAM); }
        if (HBOL != "0") { chkEntra.Font.Bold = true; }
        phodatos.Controls.Add(chkEntra);
    }
    /// <summary>
    /// Radio button grouped by the group table name, so all radio buttons in one group are mutually
    /// exclusive.
    /// </summary>
    protected void Z9_Radio(string NOMB, int TAMA, int LONG, string HBOL, string HBAK, string HBGC, string HCLR, string HLET,
                           string HTAM, string HBST, string HVAL, string HTOL, string GRUP)
    {
        RadioButton radEntra = new RadioButton();
        radEntra.GroupName = GRUP;
        radEntra.ID = NOMB;
        radEntra.Width = LONG;
        radEntra.Text = HVAL;
        if (HBGC != "") { radEntra.BackColor = System.Drawing.Color.FromName(HBGC); }
        if (HCLR != "") { radEntra.ForeColor = System.Drawing.Color.FromName(HCLR); }
        if (HLET != "") { radEntra.Font.Name = HLET; }
        if (HBST != "") { radEntra.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
        if (HTOL != "") { radEntra.ToolTip = HTOL; }
        if (HTAM != "") { radEntra.Font.Size = F_FontSize.FontSize(HTAM); }
        if (HBOL != "0") { radEntra.Font.Bold = true; }
        phodatos.Controls.Add(radEntra);
    }
    /// <summary>
    /// Drop-down filled from HLIS in the form "value:text,value:text". The colon count only decides
    /// whether any items are built; the items come from splitting on commas, e.g. "1:Si,2:No" gives
    /// two items.
    /// </summary>
    protected void Z10_Lista(string NOMB, int TAMA, int LONG, string HBOL, string HBAK, string HBGC, string HCLR, string HLET,
                            string HTAM, string HBST, string HVAL, string HTOL, string HLIS)
    {
        DropDownList lstEntra = new DropDownList();
        lstEntra.ID = NOMB;
        lstEntra.Width = LONG;
        lstEntra.Text = HVAL;
        if (HBGC != "") { lstEntra.BackColor = System.Drawing.Color.FromName(HBGC); }
        if (HCLR != "") { lstEntra.ForeColor = System.Drawing.Color.FromName(HCLR); }
        if (HLET != "") { lstEntra.Font.Name = HLET; }
        if (HBST != "") { lstEntra.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
        if (HTOL != "") { lstEntra.ToolTip = HTOL; }
        if (HTAM != "") { lstEntra.Font.Size = F_FontSize.FontSize(HTAM); }
        if (HBOL != "0") { lstEntra.Font.Bold = true; }
        int LX_tot = 0;
        for (int li = 0; li < HLIS.Length; li++)
        {
            if (HLIS.Substring(li, 1).Equals(":"))
            {
                LX_tot = LX_tot + 1;
            }
        }
        string[] LX_lis = new string[LX_tot];
        string[] LX_ele = new string[2];
        if (LX_lis.Length > 0)
        {
            LX_lis = HLIS.Split(',');
            for (int LX_ind = 0; LX_ind < LX_lis.Length; LX_ind++)
            {
                ListItem LX_item = new ListItem();
                // Every comma-separated entry must contain a colon, because LX_ele[1] is read as
                // the item text.
                LX_ele = LX_lis[LX_ind].Split(':');
                LX_item.Value = LX_ele[0];
                LX_item.Text = LX_ele[1];
                lstEntra.Items.Add(LX_item);
            }
        }
        phodatos.Controls.Add(lstEntra);
    }
    /// <summary>
    /// List box built exactly like Z10_Lista, using the same HLIS format and parsing rules.
    /// </summary>
    protected void Z11_ListaAvi(string NOMB, int TAMA, int LONG, string HBOL, string HBAK, string HBGC, string HCLR, string HLET,
                              string HTAM, string HBST, string HVAL, string HTOL, string HLIS)
    {
        ListBox lstEntra = new ListBox();
        lstEntra.ID = NOMB;
        lstEntra.Width = LONG;
        lstEntra.Text = HVAL;
        if (HBGC != "") { lstEntra.BackColor = System.Drawing.Color.FromName(HBGC); }
        if (HCLR != "") { lstEntra.ForeColor = System.Drawing.Color.FromName(HCLR); }
        if (HLET != "") { lstEntra.Font.Name = HLET; }
        if (HBST != "") { lstEntra.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
        if (HTOL != "") { lstEntra.ToolTip = HTOL; }
        if (HTAM != "") { lstEntra.Font.Size = F_FontSize.FontSize(HTAM); }
        if (HBOL != "0") { lstEntra.Font.Bold = true; }
        int LX_tot = 0;
        for (int li = 0; li < HLIS.Length; li++)
        {
            if (HLIS.Substring(li, 1).Equals(":"))
            {
                LX_tot = LX_tot + 1;
            }
        }
        string[] LX_lis = new string[LX_tot];
        string[] LX_ele = new string[2];
        if (LX_lis.Length > 0)
        {
            LX_lis = HLIS.Split(',');
            for (int LX_ind = 0; LX_ind < LX_lis.Length; LX_ind++)
            {
                ListItem LX_item = new ListItem();
                LX_ele = LX_lis[LX_ind].Split(':');
                LX_item.Value = LX_ele[0];
                LX_item.Text = LX_ele[1];
                lstEntra.Items.Add(LX_item);
            }
        }
        phodatos.Controls.Add(lstEntra);
    }
    /// <summary>
    /// Image carrying HVAL both as its URL and as a dynsrc attribute, with start set to mouseover;
    /// kind 12 records as "0" in B1_LeeTags.
    /// </summary>
    protected void Z12_Video(string NOMB, int TAMA, int LONG, string HBAK, string HBGC, string HCLR, string HLET,
                           string HTAM, string HBST, string HVAL, string HTOL)
    {
        Image imgEntra = new Image();
        imgEntra.ID = NOMB;
        imgEntra.ImageUrl = HVAL;
        imgEntra.Attributes.Add("dynsrc", HVAL);
        imgEntra.Attributes.Add("start", "mouseover");
        if (HBGC != "") { imgEntra.BackColor = System.Drawing.Color.FromName(HBGC); }
        if (HCLR != "") { imgEntra.ForeColor = System.Drawing.Color.FromName(HCLR); }
        if (HLET != "") { imgEntra.Font.Name = HLET; }
        if (HBST != "") { imgEntra.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
        if (HTOL != "") { imgEntra.ToolTip = HTOL; }
        if (HTAM != "") { imgEntra.Font.Size = F_FontSize.FontSize(HTAM); }
        phodatos.Controls.Add(imgEntra);
    }
    /// <summary>
    /// Sort link for the list, added to pholista with a small black caption and the tooltip
    /// "Ordenar por" plus the header text; clicks go to X0_botones.
    /// </summary>
    protected void Z13_Boton(string NOMB, string ENCA, string TAMA)
    {
        LinkButton butEntra = new LinkButton();
        butEntra.Click += new EventHandler(X0_botones);
        butEntra.ID = NOMB;
        butEntra.Text = ENCA;
        butEntra.Font.Size = F_FontSize.FontSize("Small");
        butEntra.ForeColor = System.Drawing.Color.FromName("black");
        butEntra.ToolTip = "Ordenar por " + ENCA;
        pholista.Controls.Add(butEntra);
    }
    /// <summary>
    /// Shows the clicked sort link's ID in Label1; no sorting or re-query happens here.
    /// </summary>
    protected void X0_botones(object sender, EventArgs e)
    {
        LinkButton botBoton = (LinkButton)sender;
        Label1.Text = botBoton.ID;
    }
    /// <summary>
    /// Opens the list table and writes the header row: a fixed "Ren" cell, then column 1 of each
    /// T_ENCA row. The table is closed by W2_generaCuerpo, so the two must run in that order.
    /// </summary>
    protected void W1_GeneraEnc(string TABLA)
    {
        X2_EscHtml("<TABLE id='tab_enc' style='background-color:White;border-color:Black;border-width:1px;border-style:solid;font-family:Arial Narrow;font-size:Small;'> \n");
        X2_EscHtml("<TR align='center' style='background:url(../$im/B_barra_7z.gif);border-style:NotSet;font-size:Small;'>\n");
        X2_EscHtml("<td>Ren</td>");
        foreach (DataRow dr in W_dataset.Tables[TABLA].Rows)
        {
            G_Columnas = string.Format("{0}ç{1}ç{2}", dr[0], dr[1], dr[2]);
            G_Col = G_Columnas.Split('ç');
            X2_EscHtml("<td>\n");
            X2_EscHtml(G_Col[1]);
            X2_EscHtml("</td>\n");
        }
        X2_EscHtml("</tr> \n");
    }
    /// <summary>
    /// Writes one table row per T_CUER row, alternating grey and white starting with grey. Column 0
    /// of each row is skipped because the loop starts at 1, and the table is closed at the end.
    /// </summary>
    protected void W2_generaCuerpo(string e_nomtab)
    {
        int L_con1 = 1;
        foreach (DataRow dr in W_dataset.Tables[e_nomtab].Rows)
        {
            if (L_con1.Equals(1)) { X2_EscHtml("<tr style='background-color:#d4d0c8;'> \n"); L_con1 = 0; }
            else { X2_EscHtml("<tr style='background-color:white;'> \n"); L_con1 = 1; }
            for (int L_k = 1; L_k <= dr.ItemArray.Length - 1; L_k++)
            {
                L_codigo = string.Format("{0}", dr[L_k]);
                X2_EscHtml("<td>" + L_codigo + "</td> \n");
            }
            X2_EscHtml("</tr> \n");
        }
        X2_EscHtml("</table> \n");
    }
    /// <summary>
    /// Jumps to page 1 after saving the clamped rows-per-page value.
    /// </summary>
    protected void lnktope_Click(object sender, EventArgs e)
    {
        ViewState["V_pag"] = 1;
        decimal.TryParse(txtrxp.Text, out LX_rxp);
        if (LX_rxp < 1) { LX_rxp = 1; }
        ViewState["V_rxp"] = LX_rxp;
        W3_Listando();
    }
    /// <summary>
    /// Moves back one page, never below 1.
    /// </summary>
    protected void lnkatra_Click(object sender, EventArgs e)
    {
        decimal.TryParse(txtrxp.Text, out LX_rxp);
        if (LX_rxp < 1) { LX_rxp = 1; }
        ViewState["V_rxp"] = LX_rxp;
        LX_pag = Convert.ToDecimal(string.Format("{0}", ViewState["V_pag"]));
        LX_pag = LX_pag - 1;
        if (LX_pag < 1) { LX_pag = 1; }
        ViewState["V_pag"] = LX_pag;
        W3_Listando();
    }
    /// <summary>
    /// Moves forward one page, capped at the last page. Example: 25 rows, 10 per page, on page 3
    /// gives 4, which is capped to Ceiling(2.5) = 3. With 0 rows the cap gives 0, which is then
    /// raised to 1.
    /// </summary>
    protected void lnkadel_Click(object sender, EventArgs e)
    {
        LX_nren = Convert.ToDecimal(string.Format("{0}", ViewState["V_nren"]));
        decimal.TryParse(txtrxp.Text, out LX_rxp);
        if (LX_rxp < 1) { LX_rxp = 1; }
        ViewState["V_rxp"] = LX_rxp;
        LX_pag = Convert.ToDecimal(string.Format("{0}", ViewState["V_pag"]));
        LX_pag = LX_pag + 1;
        if (LX_pag > Math.Ceiling(LX_nren / LX_rxp)) { LX_pag = Math.Ceiling(LX_nren / LX_rxp); }
        if (LX_pag < 1) { LX_pag = 1; }
        ViewState["V_pag"] = LX_pag;
        W3_Listando();
    }
    /// <summary>
    /// Jumps to the last page, Ceiling(rows / rows per page); at least page 1.
    /// </summary>
    protected void lnkfond_Click(object sender, EventArgs e)
    {
        LX_nren = Convert.ToDecimal(string.Format("{0}", ViewState["V_nren"]));
        decimal.TryParse(txtrxp.Text, out LX_rxp);
        if (LX_rxp < 1) { LX_rxp = 1; }
        ViewState["V_rxp"] = LX_rxp;
        LX_pag = Math.Ceiling(LX_nren / LX_rxp);
        if (LX_pag < 1) { LX_pag = 1; }
        ViewState["V_pag"] = LX_pag;
        W3_Listando();
    }
    /// <summary>
    /// Renders the current list page from ViewState. V_rxp may hold the raw text stored by
    /// A13_UnaVes or imblist_Click, so it is parsed and clamped to at least 1, and a row count
    /// below 1 is treated as 1, so the label shows at least "Pagina 1 de 1".
    /// </summary>
    protected void W3_Listando()
    {
        LX_pag = Convert.ToDecimal(string.Format("{0}", ViewState["V_pag"]));
        LX_nren = Convert.ToDecimal(string.Format("{0}", ViewState["V_nren"]));
        decimal.TryParse(string.Format("{0}", ViewState["V_rxp"]), out LX_rxp);
        if (LX_rxp < 1) { LX_rxp = 1; }
        if (LX_nren < 1) { LX_nren = 1; }
        lblpag.Text = "Pagina " + LX_pag + " de " + Math.Ceiling(LX_nren / LX_rxp);

        //.........................  ENCABEZADO
        A19_ListInf("T_ENCA", "quarimex$2013..dt_e$_e$zscreen010 " + LX_ntra + "," + G_Clave);
        W1_GeneraEnc("T_ENCA");
        // The header is rendered before this fetch because A19_ListInf clears all W_dataset rows;
        // zscreen011 receives the page number and page size.
        A19_ListInf("T_CUER", "quarimex$2013..dt_e$_e$zscreen011 " + LX_ntra + "," + LX_pag + "," + LX_rxp + "," + G_Clave);
        W2_generaCuerpo("T_CUER");
    }

    /*  CATALOGOS  ...................................*/
    protected void W3_SQLString(string instruccionSQL)
    {
        SqlCommand myselectcommand = new SqlCommand(instruccionSQL, G_ConectaBD);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader myreader = myselectcommand.ExecuteReader();
            while (myreader.Read())
            {
                G_Columnas = string.Format("{0}ç", myreader[0]);
                G_Col = G_Columnas.Split('ç');
                G_String = G_Col[0];
            }
        }
        catch (SqlException ex)
        {
            G_err = string.Format("{0}", ex);
        }
        finally { G_ConectaBD.Close(); }
    }
    /// <summary>
    /// Reads each field listed by zscreen015 into LX_registro, stores the list in Session SG_xreg,
    /// then registers a confirm prompt. If confirmed, mode "0" loads the insert page in the
    /// parent's apli frame, and other modes load it in the current window. Page_Load has already
    /// re-created the controls, so FindControl finds them with their posted values.
    /// </summary>
    protected void lnkagre_Click(object sender, EventArgs e)
    {
        Session["SG_mens"] = "";
        lblemp.Text = "";
        B0_LeeColDatos("quarimex$2013..dt_e$_e$zscreen015 " + LX_ntra + "," + G_Clave);
        Session["SG_xreg"] = LX_registro;
        switch (L_tipsal)
        {
            case "0":
                Page.ClientScript.RegisterStartupScript(GetType(), "MiScript", "if(confirm('Agregar Registro?')) parent.apli.location.href ='quarimex_ele_xins.aspx';", true);
                break;
            default:
                Page.ClientScript.RegisterStartupScript(GetType(), "MiScript2", "if(confirm('Agregar Registro?')) location.href ='quarimex_ele_xins.aspx';", true);
                break;
        }
    }
    /// <summary>
    /// Clears the session message and redirects according to L_tipsal; unknown values go to the
    /// same page as "0".
    /// </summary>
    protected void lnkmenu_Click(object sender, EventArgs e)
    {
        switch (L_tipsal)
        {
            case "0":
                Session["SG_mens"] = "";
                Response.Redirect("quarimex_ele_inifrm.aspx");
                break;
            case "1":
                Session["SG_mens"] = "";
                Response.Redirect("quarimex_ele_reg.htm");
                break;
            case "2":
                Session["SG_mens"] = "";
                Response.Redirect("quarimex_ele_apltree.aspx");
                break;
            default:
                Session["SG_mens"] = "";
                Response.Redirect("quarimex_ele_inifrm.aspx");
                break;
        }
    }
    /// <summary>
    /// Writes columns 1 and 2 of each returned row, joined, as one script line inside fn_inicio;
    /// column 0 is not used.
    /// </summary>
    protected void C1_IniciaDatos(string instruccionSQL)
    {
        SqlCommand myselectcommand = new SqlCommand(instruccionSQL, G_ConectaBD);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader myreader = myselectcommand.ExecuteReader();
            while (myreader.Read())
            {
                G_Columnas = string.Format("{0}ç{1}ç{2}", myreader[0], myreader[1], myreader[2]);
                G_Col = G_Columnas.Split('ç');
                X3_EscHtml(G_Col[1] + G_Col[2] + " \n");
            }
        }
        catch (SqlException ex)
        {
            G_err = string.Format("{0}", ex);
        }
        finally { G_ConectaBD.Close(); }
    }
    /// <summary>
    /// Each returned row names a control (column 1), its kind code (column 2) and a flag (column
    /// 3); rows are appended to LX_registro in the order returned.
    /// </summary>
    protected void B0_LeeColDatos(string instruccionSQL)
    {
        SqlCommand myselectcommand = new SqlCommand(instruccionSQL, G_ConectaBD);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader myreader = myselectcommand.ExecuteReader();
            while (myreader.Read())
            {
                G_Columnas = string.Format("{0}ç{1}ç{2}ç{3}", myreader[0], myreader[1], myreader[2], myreader[3]);
                G_Col = G_Columnas.Split('ç');
                B1_LeeTags(G_Col[1], G_Col[2], G_Col[3]);
            }
        }
        catch (SqlException ex)
        {
            G_err = string.Format("{0}", ex);
        }
        finally { G_ConectaBD.Close(); }
    }
    /// <summary>
    /// Appends one field value to LX_registro. A missing control, or a kind not handled here (such
    /// as 6, 7 or 12), records "0". The kind code must match the control's actual type, or the cast
    /// throws InvalidCastException.
    /// </summary>
    protected void B1_LeeTags(string NOMC, string HTML, string TATR)
    {
        string LX_valor = "";
        Control ctlCampo = FindControl(NOMC);
        if (ctlCampo != null)
        {
            switch (HTML)
            {
                case "1":
                    TextBox txtCampo1 = (TextBox)FindControl(NOMC);
                    LX_valor = txtCampo1.Text;
                    break;
                case "2":
                    TextBox txtCampo2 = (TextBox)FindControl(NOMC);
                    LX_valor = txtCampo2.Text;
                    break;
                case "3":
                    TextBox txtCampo3 = (TextBox)FindControl(NOMC);
                    LX_valor = txtCampo3.Text;
                    break;
                case "4":
                    HiddenField txtCampo4 = (HiddenField)FindControl(NOMC);
                    LX_valor = txtCampo4.Value;
                    break;
                case "5":
                    TextBox txtCampo5 = (TextBox)FindControl(NOMC);
                    LX_valor = txtCampo5.Text;
                    break;
                case "8":
                    CheckBox chkCampo = (CheckBox)FindControl(NOMC);
                    LX_valor = chkCampo.Checked + "";
                    break;
                case "9":
                    RadioButton radCampo = (RadioButton)FindControl(NOMC);
                    LX_valor = radCampo.Checked + "";
                    break;
                case "10":
                    DropDownList lstCampo1 = (DropDownList)FindControl(NOMC);
                    LX_valor = lstCampo1.Text;
                    break;
                case "11":
                    ListBox lstCampo2 = (ListBox)FindControl(NOMC);
                    LX_valor = lstCampo2.Text;
                    break;
                default: LX_valor = "0";
                    break;
            }
        }
        else { LX_valor = "0"; }
        // Commas in the value become ¶ so the record keeps one comma per field. Flag "S" also
        // wraps the value in ¯ marks: "12,5" gives "¯12¶5¯," with "S" and "12¶5," otherwise.
        if (TATR.Equals("S"))
        {
            LX_registro = LX_registro + "¯" + LX_valor.Replace(",", "¶") + "¯,";
        }
        else
        {
            LX_registro = LX_registro + LX_valor.Replace(",", "¶") + ",";
        }
    }
    /*  NIVELES DE CATALOGO  
     * ..........................................................................*/
    protected void X4_EscHtml(string Linea)
    {
        Literal litLinea = new Literal();
        litLinea.Text = Linea;
        phocat.Controls.Add(litLinea);
    }    
    /// <summary>
    /// Writes column 1 of each returned row, followed by a newline, into phocat; I01_Niveles relies
    /// on these lines falling between its array declaration and its return statement.
    /// </summary>
    protected void W1_NivelesCat(string instruccionSQL)
    {
        SqlCommand myselectcommand = new SqlCommand(instruccionSQL, G_ConectaBD);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader myreader = myselectcommand.ExecuteReader();
            while (myreader.Read())
            {
                G_Columnas = string.Format("{0}ç{1}", myreader[0], myreader[1]);
                G_Col = G_Columnas.Split('ç');
                X4_EscHtml(G_Col[1] + " \n");
            }
        }
        catch (SqlException ex)
        {
            G_err = string.Format("{0}", ex);
        }
        finally { G_ConectaBD.Close(); }
    }
    /// <summary>
    /// Like W3_SQLString, but formats the value without a trailing 'ç' before splitting. Used by
    /// Page_Init to leave the catalog level count in G_String.
    /// </summary>
    protected void K0_Execute(string instruccionSQL)
    {
        SqlCommand myselectcommand = new SqlCommand(instruccionSQL, G_ConectaBD);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader myreader = myselectcommand.ExecuteReader();
            while (myreader.Read())
            {
                G_Columnas = string.Format("{0}", myreader[0]);
                G_Col = G_Columnas.Split('ç');
                G_String = G_Col[0];
            }
        }
        catch (SqlException ex)
        {
            G_err = string.Format("{0}", ex);
        }
        finally { G_ConectaBD.Close(); }
    }
}
