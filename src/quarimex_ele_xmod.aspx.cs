/*
 * Builds a data-driven record screen while the request runs. A control table lists groups of
 * fields, each group's table describes one field per row, and the page turns those rows into
 * ASP.NET controls wrapped in literal HTML tables inside phodatos. A second tab lists records page
 * by page into pholista, with the page number, rows per page and total rows kept in ViewState.
 * Page_Init writes catalog-level JavaScript into phocat, and the first request also writes an
 * fn_inicio script into phoent. The modify and delete buttons put the record id, and for modify
 * the collected field values, into Session before a confirm dialog sends the browser on. All data
 * methods share one SqlConnection field and flatten row values by joining and splitting on 'ç'.
 */
using System; 
using System.Data; 
using System.Configuration; 
using System.Web; 
using System.Web.Security; 
using System.Web.UI; 
using System.Web.UI.WebControls; 
using System.Web.UI.WebControls.WebParts; 
using System.Web.UI.HtmlControls; 
using System.Data.SqlClient; 
using System.Drawing; 
public partial class e__quarimex_ele_xmod : System.Web.UI.Page 
{ 
 /// <summary>
 /// Shared by every data method below. Each one opens it and closes it in finally, so two of them
 /// must never run nested on the same request.
 /// </summary>
 SqlConnection G_ConectaBD = new SqlConnection(ConfigurationManager.AppSettings["G_DatosBD"]); // Se realiza la conexion 
 /// <summary>
 /// Concatenated as the last argument of most stored procedure calls. The group query in
 /// A12_PrepGrupos is built without it.
 /// </summary>
 private string G_Clave = "'CLAVE_ACCESO'";
 /// <summary>
 /// Scratch strings reused by every method that flattens a row. G_String keeps the last single
 /// value read by W3_SQLString or K0_Execute, and callers read it right after those calls.
 /// </summary>
 private string G_Renglones;
 private string G_Columnas;
 private string G_String;
 public string[] G_script = new string[10];
 /// <summary>
 /// Session values copied in A1_Principio; LX_ntra is the parameter for nearly every screen query.
 /// </summary>
 private string LX_nusr;
 private string LX_nmod;
 private string LX_ntra;
 /// <summary>
 /// Holds table T_CTL plus one T_GPO&lt;group&gt; table per group, all filled in A1_Principio and
 /// read by the A21x layout methods.
 /// </summary>
 DataSet L_dataset = new DataSet();
 /// <summary>
 /// Both arrays are replaced wholesale by each Split, so their initial sizes have no effect on
 /// indexing.
 /// </summary>
 private string[] G_Ren= new string[10];
 private string[] G_Col= new string[20];
 private string L_codigo; 
 /// <summary>
 /// Paging state for the list tab: page number, rows per page and total rows, reloaded from
 /// ViewState on each request.
 /// </summary>
 private decimal LX_pag;
 private decimal LX_rxp;
 private decimal LX_nren;
 /// <summary>
 /// Receives the text of any SqlException caught by the data methods, so a failed query leaves its
 /// table or string empty rather than stopping the page.
 /// </summary>
 private string G_err = "";
 /// <summary>
 /// Public and set before DataBind in A1_Principio; on postbacks it is restored from ViewState
 /// instead of being queried again.
 /// </summary>
 public string LX_body="";
 /// <summary>
 /// Chooses the redirect and navigation targets in lnkmenu_Click, lnkmodi_Click and lnkelim_Click.
 /// </summary>
 private string L_tipsal;
 /// <summary>
 /// Holds the listing tables T_ENCA and T_CUER; A19_ListInf clears it before every fill.
 /// </summary>
 DataSet W_dataset = new DataSet();
 Sys_FontSize    F_FontSize    = new Sys_FontSize();
 Sys_BorderStyle F_BorderStyle = new Sys_BorderStyle();
 /// <summary>
 /// Built up by B1_LeeTags as a comma-terminated list of field values, one per row of the modify
 /// query.
 /// </summary>
 private string LX_registro = "";
 public string LX_funcion= "";
 //***
 protected void Page_PreInit(object sender, EventArgs e)
 {
   // Prefixing "" turns a missing session value into an empty string, which is then defaulted to
   // "0". PreInit runs on postbacks too, so the button handlers always see a value.
   L_tipsal="" + Session["SG_tipsal"];
   if (L_tipsal.Length<1){
     L_tipsal = "0";
   }
 

 }
 //****************************
 protected void Page_Init(object sender, EventArgs e)
 // ************************
 {
   // Runs before Page_Load so the catalog script exists on every request. K0_Execute leaves the
   // level count in G_String for I01_Niveles.
   this.K0_Execute( "quarimex$2013..dt_e$_e$nivelcat_cont @ncat," + G_Clave, new SqlParameter("@ncat", "" + Session["SG_ncat"]) );
   //***
   this.I01_Niveles(G_String);
 }
 //******************
 protected void I01_Niveles(string e_niv_nreg)
 //******************
{
 // With zero levels the three script functions are still emitted but each returns 0, so client
 // code can call them without checking.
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
     // The level count must parse as an integer; Convert.ToInt32 throws otherwise.
     int L_niv_nreg=System.Convert.ToInt32(e_niv_nreg);

     X4_EscHtml("\n<script language='JavaScript'>\n");
     X4_EscHtml("<!--\n");
     X4_EscHtml("function fn_nivcatcont()\n"); 
     X4_EscHtml("{\n");
     X4_EscHtml(" return "+L_niv_nreg+"; \n");
     X4_EscHtml("} \n");
     X4_EscHtml("function fn_nivcatnam()\n"); 
     X4_EscHtml("{\n");
     // Sized n+1 because the return expression below reads indices 1 to n. The rows written by
     // W1_NivelesCat form the rest of the function body verbatim.
     X4_EscHtml(" var ARR_CATNAM = new Array("+(L_niv_nreg+1)+"); \n");
     this.W1_NivelesCat("quarimex$2013..dt_e$_e$nivelcatnam @ncat," + G_Clave, new SqlParameter("@ncat", "" + Session["SG_ncat"]));
     string C_reenv;
     int I;
     C_reenv = " return ";
     // For n=2 the loop yields " return ARR_CATNAM[1]+'[]'+ARR_CATNAM[2]+'[]'+". Appending "::"
     // and replacing the trailing "+'[]'+::" gives " return ARR_CATNAM[1]+'[]'+ARR_CATNAM[2]; \n".
     for (I=1 ; I <= L_niv_nreg; I++){
         C_reenv = C_reenv +   "ARR_CATNAM[" + I + "]+'[]'+" ; 
      }
     C_reenv = C_reenv +"::";
     // The "::" marker makes the replace hit only the final separator, because no earlier "+'[]'+"
     // is followed by "::".
     C_reenv = C_reenv.Replace("+'[]'+::", "; \n");
     X4_EscHtml(C_reenv);
     //********
     X4_EscHtml("} \n");
     X4_EscHtml("function fn_nivcatval()\n"); 
     X4_EscHtml("{\n");
     X4_EscHtml(" var ARR_CATVAL = new Array(" + (L_niv_nreg + 1) + "); \n");
     // Same construction as fn_nivcatnam, with rows from the values procedure filling ARR_CATVAL.
     this.W1_NivelesCat("quarimex$2013..dt_e$_e$nivelcatval @ncat," + G_Clave, new SqlParameter("@ncat", "" + Session["SG_ncat"]));
     // niveles de catalogo 
     C_reenv = " return ";
     for (I=1 ; I <= L_niv_nreg; I++){
         C_reenv = C_reenv +  "ARR_CATVAL[" + I + "]+'[]'+" ; 
     }
     C_reenv = C_reenv +"::";
     C_reenv = C_reenv.Replace("+'[]'+::", "; \n");
     X4_EscHtml(C_reenv);
     //********
     X4_EscHtml("} \n");
     X4_EscHtml("-->\n");
     X4_EscHtml("</script>\n");

 }
//********
 protected void Page_Load(object sender, EventArgs e)
 //************************
 {
  // A2_Proceso reads the T_CTL and T_GPO tables that A1_Principio loads, so this order is
  // required. Both run on every request, so the dynamic controls are rebuilt for each postback.
  this.A1_Principio();
  this.A2_Proceso();
 }
 //******************
 protected void A1_Principio()
 //******************
 {
   LX_nusr = "" + Session["SG_nusr"];
   LX_nmod = "" + Session["SG_nmod"];
   LX_ntra = "" + Session["SG_ntra"];
   // The record id comes only from the t_id query string and is later stored in Session by the
   // modify and delete handlers.
   txtid.Text = "" + Request.QueryString["t_id"];
   // Each navigation link shows an image and swaps to its "-over" variant on mouse hover.
   lnkmenu.Text = "<img src=\"../$di/$def/$bot/Boton-Inicio.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Inicio-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Inicio.png\"'/>";
   lnkregr.Text = "<img src=\"../$di/$def/$bot/Boton-Atras.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Atras-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Atras.png\"'/>";
   lnkmodi.Text = "<img src=\"../$di/$def/$bot/Boton-Modificar.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Modificar-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Modificar.png\"'/>";
   lnkelim.Text = "<img src=\"../$di/$def/$bot/Boton-Eliminar.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Eliminar-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Eliminar.png\"'/>";
   lbltran.Text = "Catalogo de " ;
   lbloper.Text = "(" + Session["SG_nomt"] + ")"  ;
   //********************
   lnktope.Text = "<img src=\"../$di/$def/$bot/Boton-Flecha-tope.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Flecha-tope-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Flecha-tope.png\"'/>";
   lnkatra.Text = "<img src=\"../$di/$def/$bot/Boton-Flecha-Atras.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Flecha-Atras-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Flecha-Atras.png\"'/>";
   lnkadel.Text = "<img src=\"../$di/$def/$bot/Boton-Flecha-Adelante.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Flecha-Adelante-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Flecha-Adelante.png\"'/>";
   lnkfond.Text = "<img src=\"../$di/$def/$bot/Boton-Flecha-fondo.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Flecha-fondo-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Flecha-fondo.png\"'/>";
   // Each T_CTL row supplies a group id, a layout model number, a count of line breaks and extra
   // table attributes, in columns 0 to 3.
   this.A11_PrepInf("T_CTL","quarimex$2013..dt_e$_e$zscreen001 @ntra," + G_Clave, new SqlParameter("@ntra", LX_ntra));
   // Must follow A11_PrepInf, because it iterates the T_CTL rows to load one field table per
   // group.
   this.A12_PrepGrupos();
   // Queries that are needed once (body text, row count, the fn_inicio script) run only on the
   // first request.
   if (IsPostBack == false)
      {
        lblemp.Text = "";
        this.W3_SQLString( "quarimex$2013..dt_e$_e$body001 @ntra," + G_Clave, new SqlParameter("@ntra", LX_ntra) );
   		// Kept in ViewState so postbacks can restore LX_body without running the query again.
   		this.ViewState["SG_tbody"] = G_String;
        LX_body = G_String;
        this.A11_UnaVes();
         X3_EscHtml("\n<script language='JavaScript'>\n");
         X3_EscHtml("<!--\n");
         X3_EscHtml("function fn_inicio()\n");
         X3_EscHtml("{\n");
         // The returned rows become the body of fn_inicio; LX_funcion then holds the call text for
         // the page.
         this.C1_IniciaDatos("quarimex$2013..dt_e$_e$dat002 @id,@ntra,"+G_Clave, new SqlParameter("@id", txtid.Text), new SqlParameter("@ntra", LX_ntra));
         X3_EscHtml("}\n");
         X3_EscHtml("-->\n");
         X3_EscHtml("</script>\n");
         LX_funcion = "fn_inicio();";
         this.DataBind(); 
      }
     else
      {
        // Prefixing "" turns a missing ViewState entry into an empty body.
        LX_body = "" + this.ViewState["SG_tbody"];  
        this.DataBind(); 
      }
 }
 //******************
 protected void A11_UnaVes()
 //******************
 {
  // The total row count is stored as a string; W3_Listando and the paging handlers convert it back
  // to decimal.
  this.W3_SQLString( "quarimex$2013..dt_e$_e$zscreen012 @ntra," + G_Clave, new SqlParameter("@ntra", LX_ntra) );
  this.ViewState["V_nren"] = G_String;
  this.ViewState["V_rxp"] = txtrxp.Text;
  // The list always starts on page 1 on a first request.
  this.ViewState["V_pag"] = 1;
  this.W3_Listando();
 }
 //*******************
 protected void A11_PrepInf(string e_nomtab,string instruccionSQL, params SqlParameter[] e_parametros ) 
 //*******************
 {
  // Fill adds rows to the named table inside L_dataset. The catch records the error and leaves the
  // table empty or missing. Closing in finally after an explicit Close has no further effect on an
  // already closed connection.
  SqlCommand instruccion = new SqlCommand(instruccionSQL, G_ConectaBD);
  instruccion.Parameters.AddRange(e_parametros);
  SqlDataAdapter L_adapter = new SqlDataAdapter(instruccion);
  try {
    G_ConectaBD.Open();
    L_adapter.Fill(L_dataset, e_nomtab ); // nombre de la tabla
    G_ConectaBD.Close();
  }
  catch (SqlException ErrorBD)
  {
    G_err = "" + ErrorBD;
  }
  finally {G_ConectaBD.Close();}
 }
 //*******************
 protected void A19_ListInf(string e_nomtab,string instruccionSQL, params SqlParameter[] e_parametros ) 
 //*******************
 {
  // Clear empties every table in W_dataset, not just e_nomtab. Each table therefore has to be
  // consumed before the next A19_ListInf call, which W3_Listando does by rendering the header
  // before fetching the body.
  W_dataset.Clear();
  SqlCommand instruccion = new SqlCommand(instruccionSQL, G_ConectaBD);
  instruccion.Parameters.AddRange(e_parametros);
  SqlDataAdapter L_adapter = new SqlDataAdapter(instruccion);
  try {
    G_ConectaBD.Open();
    L_adapter.Fill(W_dataset,e_nomtab ); // nombre de la tabla
    G_ConectaBD.Close();
  }
  catch (SqlException ErrorBD)
  {
    G_err = "" + ErrorBD;
  }
  finally {G_ConectaBD.Close();}
 }
 //*******************
 protected void A12_PrepGrupos () 
 //*******************
 {
 // preparando grupos
 foreach(DataRow C_ctl in L_dataset.Tables["T_CTL"].Rows)
 {
  // Columns are joined with 'ç' and split back into G_Ren. A value that itself contains 'ç' would
  // shift every later index.
  G_Renglones = "" + C_ctl[0] + "ç" + C_ctl[1] + "ç" + C_ctl[2] + "ç" + C_ctl[3] ;
  G_Ren =G_Renglones.Split('ç');  
  // The table name T_GPO<group> is the key A21x methods use to find this group's field rows.
  this.A11_PrepInf( "T_GPO" + G_Ren[0] , "quarimex$2013..dt_e$_e$zscreen002 @ntra,@gpo", new SqlParameter("@ntra", LX_ntra), new SqlParameter("@gpo", G_Ren[0]));
 }
 }
 //****************
 protected void A2_Proceso()
 // ************************
 {
 foreach(DataRow C_ctl in L_dataset.Tables["T_CTL"].Rows)
 {
  G_Renglones = "" + C_ctl[0] + "ç" + C_ctl[1] + "ç" + C_ctl[2] + "ç" + C_ctl[3] ;
  G_Ren =G_Renglones.Split('ç');  
  // Column 1 picks the layout. Unknown values fall back to the single-row layout of model 1.
  switch (G_Ren[1])
  {
    case "1":
     this.A211_ModeloUno(G_Ren[0],G_Ren[1],G_Ren[2],G_Ren[3]); 
     break;
    case "2":
     this.A212_ModeloDos(G_Ren[0],G_Ren[1],G_Ren[2],G_Ren[3]); 
     break;
    case "3":
     this.A213_ModeloTres(G_Ren[0],G_Ren[1],G_Ren[2],G_Ren[3]); 
     break;
    case "4":
     this.A214_ModeloCuatro(G_Ren[0],G_Ren[1],G_Ren[2],G_Ren[3]); 
     break;
    case "5":
     this.A215_ModeloCinco(G_Ren[0],G_Ren[1],G_Ren[2],G_Ren[3]); 
     break;
    case "6":
     this.A216_ModeloSeis(G_Ren[0],G_Ren[1],G_Ren[2],G_Ren[3]); 
     break;
   default:
     this.A211_ModeloUno(G_Ren[0],G_Ren[1],G_Ren[2],G_Ren[3]); 
     break;
  } // end switch
} // end foreach 
} // prp
 //***************
 protected void A211_ModeloUno(string L_GPO,string L_MODE,string L_brs,string L_STYL) // lineal
  { 
   string C_tabla = "T_GPO"  + L_GPO;
   // Column 2 of the control row must be an integer; it sets how many <br> tags precede the table.
   this.Z0_brs(System.Convert.ToInt32(L_brs));
   // L_STYL is appended right after the id, so it carries any extra table attributes as raw HTML.
   X1_EscHtml("<TABLE id=tabla_" + L_GPO + L_STYL + "> \n");
   X1_EscHtml("<TR> \n");
   foreach(DataRow C_tab in L_dataset.Tables[C_tabla].Rows)
    {
     // Nineteen columns are flattened. Index 0 is the label, 5 and 6 are raw row and cell
     // attributes, 7 is the control kind, and the rest pass through to Z0_Html.
     G_Columnas = "" + C_tab[0]  + "ç" + C_tab[1]  + "ç" + C_tab[2] + "ç" + C_tab[3] + "ç" + C_tab[4] + "ç" + C_tab[5] + "ç" + C_tab[6] + "ç" + C_tab[7] + "ç" + C_tab[8] + "ç" + C_tab[9] + "ç" + C_tab[10] + "ç" + C_tab[11] + "ç" + C_tab[12] + "ç" + C_tab[13] + "ç" + C_tab[14] + "ç" + C_tab[15] + "ç" + C_tab[16] + "ç" + C_tab[17] + "ç" + C_tab[18];
     G_Col =G_Columnas.Split('ç');              
     X1_EscHtml("<td" + G_Col[6] + ">" + G_Col[0] + " :</td> \n <td" + G_Col[6] + ">") ;
     // The control kind is passed first; C_tabla is passed as the group value, which Z9_Radio uses
     // as the radio group name.
     this.Z0_Html(G_Col[7],G_Col[1],G_Col[2],G_Col[3],G_Col[4],G_Col[8],G_Col[9],G_Col[10],G_Col[11],G_Col[12],G_Col[13],G_Col[14],G_Col[15],G_Col[16],G_Col[17],C_tabla,G_Col[18]); 
     X1_EscHtml("</td> \n");
    }
   X1_EscHtml("</tr></table> \n");
  } // prp A211_ModeloUno
 //***************
 protected void A212_ModeloDos(string L_GPO,string L_MODE,string L_brs,string L_STYL)
  { 
   string C_tabla = "T_GPO"  + L_GPO;
   this.Z0_brs(System.Convert.ToInt32(L_brs));
   X1_EscHtml("<table id=tabla_" + L_GPO + L_STYL + "> \n");
   X1_EscHtml("<tr> \n");
   foreach(DataRow C_tab in L_dataset.Tables[C_tabla].Rows)
    {
     // The header row needs only the first seven columns, label and cell attributes.
     G_Columnas = "" + C_tab[0]  + "ç" + C_tab[1]  + "ç" + C_tab[2] + "ç" + C_tab[3] + "ç" + C_tab[4] + "ç" + C_tab[5] + "ç" + C_tab[6];
     G_Col =G_Columnas.Split('ç');              
     // Model 2 first writes a row of centred labels, then a second pass writes a row of controls
     // in the same order, so labels sit above their fields.
     X1_EscHtml("<td " + G_Col[6] + " align='Center'>" + G_Col[0]  +  "</td> \n");
    }
   X1_EscHtml("</tr> \n");
   X1_EscHtml("<tr> \n");
   foreach(DataRow C_tab in L_dataset.Tables[C_tabla].Rows)
    {
     G_Columnas = "" + C_tab[0]  + "ç" + C_tab[1]  + "ç" + C_tab[2] + "ç" + C_tab[3] + "ç" + C_tab[4] + "ç" + C_tab[5] + "ç" + C_tab[6] + "ç" + C_tab[7] + "ç" + C_tab[8] + "ç" + C_tab[9] + "ç" + C_tab[10] + "ç" + C_tab[11] + "ç" + C_tab[12] + "ç" + C_tab[13] + "ç" + C_tab[14] + "ç" + C_tab[15] + "ç" + C_tab[16] + "ç" + C_tab[17] + "ç" + C_tab[18];
     G_Col =G_Columnas.Split('ç');              
     X1_EscHtml("<td " + G_Col[6] + " align='Center'> \n") ;
     this.Z0_Html(G_Col[7],G_Col[1],G_Col[2],G_Col[3],G_Col[4],G_Col[8],G_Col[9],G_Col[10],G_Col[11],G_Col[12],G_Col[13],G_Col[14],G_Col[15],G_Col[16],G_Col[17],C_tabla,G_Col[18]); 
     X1_EscHtml("</td> \n");
    }
   X1_EscHtml("</tr> \n");
   X1_EscHtml("</table> \n");
  } // prp A212_ModeloDos
 //***************
 protected void A213_ModeloTres(string L_GPO,string L_MODE,string L_brs,string L_STYL)
  { 
   string C_tabla = "T_GPO"  + L_GPO;
   this.Z0_brs(System.Convert.ToInt32(L_brs));
   X1_EscHtml("<table id=tabla_" + L_GPO + L_STYL + "> \n");
   foreach(DataRow C_tab in L_dataset.Tables[C_tabla].Rows)
    {
     G_Columnas = "" + C_tab[0]  + "ç" + C_tab[1]  + "ç" + C_tab[2] + "ç" + C_tab[3] + "ç" + C_tab[4] + "ç" + C_tab[5] + "ç" + C_tab[6] + "ç" + C_tab[7] + "ç" + C_tab[8] + "ç" + C_tab[9] + "ç" + C_tab[10] + "ç" + C_tab[11] + "ç" + C_tab[12] + "ç" + C_tab[13] + "ç" + C_tab[14] + "ç" + C_tab[15] + "ç" + C_tab[16] + "ç" + C_tab[17] + "ç" + C_tab[18];
     G_Col =G_Columnas.Split('ç');              
     // Model 3 writes one table row per field, using column 5 as raw row attributes, with label
     // then control.
     X1_EscHtml("<tr" + G_Col[5] + "><td" + G_Col[6] + ">" + G_Col[0] + " :</td> \n <td" + G_Col[6] + ">") ;
     this.Z0_Html(G_Col[7],G_Col[1],G_Col[2],G_Col[3],G_Col[4],G_Col[8],G_Col[9],G_Col[10],G_Col[11],G_Col[12],G_Col[13],G_Col[14],G_Col[15],G_Col[16],G_Col[17],C_tabla,G_Col[18]); 
     X1_EscHtml("</td></tr> \n");
    }
   X1_EscHtml("</table> \n");
  } // prp A213_ModeloTres 
 //***************
 protected void A214_ModeloCuatro(string L_GPO,string L_MODE,string L_brs,string L_STYL)
  { 
   string C_tabla = "T_GPO"  + L_GPO;
   this.Z0_brs(System.Convert.ToInt32(L_brs));
   X1_EscHtml("<TABLE id=tabla_" + L_GPO + L_STYL + "> \n");
   X1_EscHtml("<TR> \n");
   foreach(DataRow C_tab in L_dataset.Tables[C_tabla].Rows)
    {
     G_Columnas = "" + C_tab[0]  + "ç" + C_tab[1]  + "ç" + C_tab[2] + "ç" + C_tab[3] + "ç" + C_tab[4] + "ç" + C_tab[5] + "ç" + C_tab[6] + "ç" + C_tab[7] + "ç" + C_tab[8] + "ç" + C_tab[9] + "ç" + C_tab[10] + "ç" + C_tab[11] + "ç" + C_tab[12] + "ç" + C_tab[13] + "ç" + C_tab[14] + "ç" + C_tab[15] + "ç" + C_tab[16] + "ç" + C_tab[17] + "ç" + C_tab[18];
     G_Col =G_Columnas.Split('ç');              
     // Model 4 keeps all fields in one row and puts each control before its label, which is
     // prefixed ".- ".
     X1_EscHtml("<td" + G_Col[6] + "> \n");
     this.Z0_Html(G_Col[7],G_Col[1],G_Col[2],G_Col[3],G_Col[4],G_Col[8],G_Col[9],G_Col[10],G_Col[11],G_Col[12],G_Col[13],G_Col[14],G_Col[15],G_Col[16],G_Col[17],C_tabla,G_Col[18]); 
     X1_EscHtml("</td> \n");
     X1_EscHtml("<td" + G_Col[6] + "> .- " + G_Col[0] + "</td> \n") ;  
    }
   X1_EscHtml("</tr></table> \n");
  } // prp A214_ModeloCuatro
 //***************
 protected void A215_ModeloCinco(string L_GPO,string L_MODE,string L_brs,string L_STYL)
  { 
   string C_tabla = "T_GPO"  + L_GPO;
   this.Z0_brs(System.Convert.ToInt32(L_brs));
   X1_EscHtml("<table id=tabla_" + L_GPO + L_STYL + "> \n");
   foreach(DataRow C_tab in L_dataset.Tables[C_tabla].Rows)
    {
     G_Columnas = "" + C_tab[0]  + "ç" + C_tab[1]  + "ç" + C_tab[2] + "ç" + C_tab[3] + "ç" + C_tab[4] + "ç" + C_tab[5] + "ç" + C_tab[6] + "ç" + C_tab[7] + "ç" + C_tab[8] + "ç" + C_tab[9] + "ç" + C_tab[10] + "ç" + C_tab[11] + "ç" + C_tab[12] + "ç" + C_tab[13] + "ç" + C_tab[14] + "ç" + C_tab[15] + "ç" + C_tab[16] + "ç" + C_tab[17] + "ç" + C_tab[18];
     G_Col =G_Columnas.Split('ç');              
     // Model 5 writes one row per field with the control first and the label after ": ".
     X1_EscHtml("<tr" + G_Col[5] + "><td" + G_Col[6] + "> \n");
     this.Z0_Html(G_Col[7],G_Col[1],G_Col[2],G_Col[3],G_Col[4],G_Col[8],G_Col[9],G_Col[10],G_Col[11],G_Col[12],G_Col[13],G_Col[14],G_Col[15],G_Col[16],G_Col[17],C_tabla,G_Col[18]); 
     X1_EscHtml("</td> \n");
     X1_EscHtml("<td" + G_Col[6] + "> : " + G_Col[0] + "</td></tr> \n") ;  
    }
   X1_EscHtml("</table> \n");
  } // prp A215_ModeloCinco
 //***************
 protected void A216_ModeloSeis(string L_GPO,string L_MODE,string L_brs,string L_STYL)
  { 
   string C_tabla = "T_GPO"  + L_GPO;
   this.Z0_brs(System.Convert.ToInt32(L_brs));
   // Model 6 ignores L_STYL and writes an empty cell in place of each label.
   X1_EscHtml("<TABLE id=tabla_" + L_GPO + "> \n");
   X1_EscHtml("<TR> \n");
   foreach(DataRow C_tab in L_dataset.Tables[C_tabla].Rows)
    {
     G_Columnas = "" + C_tab[0]  + "ç" + C_tab[1]  + "ç" + C_tab[2] + "ç" + C_tab[3] + "ç" + C_tab[4] + "ç" + C_tab[5] + "ç" + C_tab[6] + "ç" + C_tab[7] + "ç" + C_tab[8] + "ç" + C_tab[9] + "ç" + C_tab[10] + "ç" + C_tab[11] + "ç" + C_tab[12] + "ç" + C_tab[13] + "ç" + C_tab[14] + "ç" + C_tab[15] + "ç" + C_tab[16] + "ç" + C_tab[17] + "ç" + C_tab[18];
     G_Col =G_Columnas.Split('ç');              
     X1_EscHtml("<td></td> \n <td>");
     this.Z0_Html(G_Col[7],G_Col[1],G_Col[2],G_Col[3],G_Col[4],G_Col[8],G_Col[9],G_Col[10],G_Col[11],G_Col[12],G_Col[13],G_Col[14],G_Col[15],G_Col[16],G_Col[17],C_tabla,G_Col[18]); 
     X1_EscHtml("</td> \n");
    }
   X1_EscHtml("</tr></table> \n");
  } // prp A216_ModeloSeis
 //*****************
 protected void imbcapt_Click(object sender, ImageClickEventArgs e)
  {
    Session["SG_mens"] = "";
    lblemp.Text = "";
    // Switching tabs swaps the two tab images and shows view 0, the capture form.
    imbcapt.ImageUrl = "../$mu/ZA_cejizqA.gif" ;
    imblist.ImageUrl = "../$mu/ZA_cejderB.gif" ;
    mlvcapt.ActiveViewIndex = 0;
  }
 //*****************
 protected void imblist_Click(object sender, ImageClickEventArgs e)
  {
    Session["SG_mens"] = "";
    lblemp.Text = "";
    // Keeps the rows-per-page box value so the listing below uses it.
    this.ViewState["V_rxp"] = txtrxp.Text;
    imbcapt.ImageUrl = "../$mu/ZA_cejizqB.gif" ;
    imblist.ImageUrl = "../$mu/ZA_cejderA.gif" ;
    mlvcapt.ActiveViewIndex = 1;
    this.W3_Listando();
  }
 //**************
 protected void X1_EscHtml(string Linea)
   {
     // X1 to X4 differ only in target placeholder: phodatos, pholista, phoent and phocat. Literals
     // and controls added to the same placeholder render in the order they are added, which is how
     // the HTML table tags wrap each dynamic control.
     Literal L_literal; 
     L_literal = new Literal();
     L_literal.Text = Linea;
     phodatos.Controls.Add(L_literal);
   } // X1_EscHtml
 //**************
 protected void X2_EscHtml(string Linea)
   {
     Literal L_literal; 
     L_literal = new Literal();
     L_literal.Text = Linea;
     pholista.Controls.Add(L_literal);
   } // X2_EscHtml
 //**************
 protected void X3_EscHtml(string Linea)
   {
     Literal L_literal; 
     L_literal = new Literal();
     L_literal.Text = Linea;
     phoent.Controls.Add(L_literal);
   } // X3_EscHtml
 //*******************
 protected void Z0_brs(int e_brs)
   {
     // For e_brs=3 this emits "<br><br><br> \n"; zero or a negative count emits only " \n".
     string C_html = "";
     for (int contador=1 ; contador <= e_brs ; contador++)
      {
        C_html = C_html + "<br>";
      }
     X1_EscHtml(C_html + " \n");
   } // prp Z0_brs
 //*****************
 protected void Z0_Html(string HTML,string NOMB,string TAMA,string NCAT,string LONG,string HBOL,string HBAK,string HBGC,string HCLR, string HLET,string HTAM,string HBST,string HVAL,string HTOL,string HLIS, string GRUP,string GRAF)
  {
   // TAMA, NCAT and LONG must parse as integers for every kind, since each branch converts them
   // before the call.
   switch(HTML)
    {
     // Kind "1" and any unlisted kind build a plain text box. Kind "5" reuses NCAT as the row
     // count of a multiline box.
     case "1":
      this.Z1_TextoSimple(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(NCAT),System.Convert.ToInt32(LONG),HBOL,HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL,System.Convert.ToInt32(GRAF)); 
      break;
     case "2":
      this.Z2_TextoPass(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(LONG),HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL); 
      break;
     case "3":
      this.Z3_TextoLec(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(LONG),HBOL,HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL); 
      break;
     case "4":
      this.Z4_TextoOculto(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(LONG),HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL); 
      break;
     case "5":
      this.Z5_TextoArea(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(LONG),HBOL,HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL,System.Convert.ToInt32(NCAT)); 
      break;
     case "6":
      this.Z6_Etiqueta(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(LONG),HBOL,HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL); 
      break;
     case "7":
      this.Z7_Imagen(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(LONG),HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL); 
      break;
     case "8":
      this.Z8_Check(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(LONG),HBOL,HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL); 
      break;
     case "9":
      this.Z9_Radio(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(LONG),HBOL,HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL,GRUP); 
      break;
     case "10":
      this.Z10_Lista(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(LONG),HBOL,HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL,HLIS); 
      break;
     case "11":
      this.Z11_ListaAvi(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(LONG),HBOL,HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL,HLIS); 
      break;
     case "12":
      this.Z12_Video(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(LONG),HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL); 
      break;
     default:
      this.Z1_TextoSimple(NOMB,System.Convert.ToInt32(TAMA),System.Convert.ToInt32(NCAT),System.Convert.ToInt32(LONG),HBOL,HBAK,HBGC,HCLR,HLET,HTAM,HBST,HVAL,HTOL,System.Convert.ToInt32(GRAF)); 
      break;    
    } // end switch
  } // prp Z0_Html
 //**************
 protected void Z1_TextoSimple(string NOMB,int TAMA,int NCAT,int LONG,string HBOL,string HBAK,string HBGC,string HCLR,string HLET,string HTAM,string HBST,string HVAL,string HTOL,int GRAF)
  {
   TextBox L_TextoSimple; 
   L_TextoSimple = new TextBox();
   L_TextoSimple.ID = NOMB;
   L_TextoSimple.MaxLength = TAMA;
   // The int converts implicitly to a pixel Unit.
   L_TextoSimple.Width = LONG; 
   L_TextoSimple.Text = HVAL;
   if(HBGC != "") { L_TextoSimple.BackColor = System.Drawing.Color.FromName(HBGC);  }
   if(HCLR != "") { L_TextoSimple.ForeColor = System.Drawing.Color.FromName(HCLR);  }
   if(HLET != "") { L_TextoSimple.Font.Name = HLET;      }
   if(HBST != "") { L_TextoSimple.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
   if(HTOL != "") { L_TextoSimple.ToolTip = HTOL;  }
   if(HTAM != "") { L_TextoSimple.Font.Size  = F_FontSize.FontSize(HTAM); }
   // Any value other than "0", including an empty string, makes the text bold.
   if(HBOL != "0") { L_TextoSimple.Font.Bold  = true;  }
   // NCAT chooses the double-click behaviour. A positive value calls a client function with the
   // catalog number, GRAF choosing between fn_graf, fn_upload and fn_catalog (the default for
   // other GRAF values).
   if(NCAT > 0) 
    { 
     switch(GRAF)
      { 
       case 1:
        L_TextoSimple.Attributes.Add("ondblclick","fn_graf(" + NCAT + ",this);");
        break;
       case 2:
        L_TextoSimple.Attributes.Add("ondblclick","fn_upload(this);");
        break;    
       default:
        L_TextoSimple.Attributes.Add("ondblclick","fn_catalog(" + NCAT + ",this);");  
        break;
      } 
    }
   if(NCAT == 0) 
    { 
     // With NCAT 0, double-click writes the initial value back into the field.
     // JavaScriptStringEncode escapes quotes so the value cannot end the quoted script string.
     L_TextoSimple.Attributes.Add("ondblclick","document.form1." + NOMB + ".value='" + HttpUtility.JavaScriptStringEncode(HVAL) + "';");
    
    }
    // A negative NCAT hooks the field to the client function fn_fech.
    if(NCAT < 0) 
    { 
     L_TextoSimple.Attributes.Add("ondblclick","fn_fech(this);"); 
    }
   phodatos.Controls.Add(L_TextoSimple);
  } // prp Z1_TextoSimple
 //**************
 protected void Z2_TextoPass(string NOMB,int TAMA,int LONG,string HBAK,string HBGC,string HCLR,string HLET,string HTAM,string HBST,string HVAL,string HTOL)
  { 
   TextBox L_TextoPass; 
   L_TextoPass = new TextBox();
   // Same as the plain text box but in password mode, with no bold option and no double-click
   // handler.
   L_TextoPass.TextMode = TextBoxMode.Password;
   L_TextoPass.ID = NOMB;
   L_TextoPass.MaxLength = TAMA;
   L_TextoPass.Width = LONG; 
   L_TextoPass.Text = HVAL;
   if(HBGC != "") { L_TextoPass.BackColor = System.Drawing.Color.FromName(HBGC);  }
   if(HCLR != "") { L_TextoPass.ForeColor = System.Drawing.Color.FromName(HCLR);  }
   if(HLET != "") { L_TextoPass.Font.Name = HLET;      }
   if(HBST != "") { L_TextoPass.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
   if(HTOL != "") { L_TextoPass.ToolTip = HTOL;  }
   if(HTAM != "") { L_TextoPass.Font.Size  = F_FontSize.FontSize(HTAM); }
   phodatos.Controls.Add(L_TextoPass);
  } // prp Z2_TextoPass

 //**************
 protected void Z3_TextoLec(string NOMB,int TAMA,int LONG,string HBOL,string HBAK,string HBGC,string HCLR,string HLET,string HTAM,string HBST,string HVAL,string HTOL)
  { 
   TextBox L_TextoLec; 
   L_TextoLec = new TextBox();
   // Read-only text box; users cannot edit it, but B1_LeeTags still reads its Text.
   L_TextoLec.ReadOnly = true;
   L_TextoLec.ID = NOMB;
   L_TextoLec.MaxLength = TAMA;
   L_TextoLec.Width = LONG; 
   L_TextoLec.Text = HVAL;
   if(HBGC != "") { L_TextoLec.BackColor = System.Drawing.Color.FromName(HBGC);  }
   if(HCLR != "") { L_TextoLec.ForeColor = System.Drawing.Color.FromName(HCLR);  }
   if(HLET != "") { L_TextoLec.Font.Name = HLET; }
   if(HBST != "") { L_TextoLec.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
   if(HTOL != "") { L_TextoLec.ToolTip = HTOL;  }
   if(HTAM != "") { L_TextoLec.Font.Size  = F_FontSize.FontSize(HTAM); 
   }   
   if(HBOL != "0") { L_TextoLec.Font.Bold  = true;  }
   phodatos.Controls.Add(L_TextoLec);
  } // prp Z3_TextoLec
 //**************
 protected void Z4_TextoOculto(string NOMB,int TAMA,int LONG,string HBAK,string HBGC,string HCLR,string HLET,string HTAM,string HBST,string HVAL,string HTOL)
  {
   // Hidden field: only ID and value are used; all styling parameters are ignored.
   HiddenField L_Oculto; 
   L_Oculto = new HiddenField();
   L_Oculto.ID = NOMB;
   L_Oculto.Value = HVAL;
   phodatos.Controls.Add(L_Oculto);
  } // Z4_TextoOculto
 //*****************
 protected void Z5_TextoArea(string NOMB,int TAMA,int LONG,string HBOL,string HBAK,string HBGC,string HCLR,string HLET,string HTAM,string HBST,string HVAL,string HTOL,int NCAT)
  {
   TextBox L_TextoArea; 
   L_TextoArea = new TextBox();
   // NCAT is the visible row count here, not a catalog number.
   L_TextoArea.Rows = NCAT;
   L_TextoArea.TextMode = TextBoxMode.MultiLine ;
   L_TextoArea.ID = NOMB;
   L_TextoArea.MaxLength = TAMA;
   L_TextoArea.Width = LONG; 
   L_TextoArea.Text = HVAL;
   if(HBGC != "") { L_TextoArea.BackColor = System.Drawing.Color.FromName(HBGC);  }
   if(HCLR != "") { L_TextoArea.ForeColor = System.Drawing.Color.FromName(HCLR);  }
   if(HLET != "") { L_TextoArea.Font.Name = HLET;      }
   if(HBST != "") { L_TextoArea.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
   if(HTOL != "") { L_TextoArea.ToolTip = HTOL;  }
   if(HTAM != "") { L_TextoArea.Font.Size  = F_FontSize.FontSize(HTAM); }
   if(HBOL != "0") { L_TextoArea.Font.Bold  = true;  }
   phodatos.Controls.Add(L_TextoArea);
  }  // prp Z5_TextoArea
 //**************
 protected void Z6_Etiqueta(string NOMB,int TAMA,int LONG,string HBOL,string HBAK,string HBGC,string HCLR,string HLET,string HTAM,string HBST,string HVAL,string HTOL)
  {
   // Label with the same styling rules; HVAL is its displayed text.
   System.Web.UI.WebControls.Label L_etiqueta; 
   L_etiqueta = new Label();
   L_etiqueta.ID = NOMB;
   L_etiqueta.Width = LONG; 
   if(HBGC != "") { L_etiqueta.BackColor = System.Drawing.Color.FromName(HBGC);  }
   if(HCLR != "") { L_etiqueta.ForeColor = System.Drawing.Color.FromName(HCLR);  }
   if(HLET != "") { L_etiqueta.Font.Name = HLET;      }
   if(HBST != "") { L_etiqueta.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
   if(HTOL != "") { L_etiqueta.ToolTip = HTOL;  }
   if(HTAM != "") { L_etiqueta.Font.Size  = F_FontSize.FontSize(HTAM); }
   if(HBOL != "0") { L_etiqueta.Font.Bold  = true;  }
   L_etiqueta.Text = HVAL;
   phodatos.Controls.Add(L_etiqueta);
  } // prp Z6_Etiqueta
 //****************
 protected void Z7_Imagen(string NOMB,int TAMA,int LONG,string HBAK,string HBGC,string HCLR,string HLET,string HTAM,string HBST,string HVAL,string HTOL)
  {
   System.Web.UI.WebControls.Image L_Imagen; 
   L_Imagen = new System.Web.UI.WebControls.Image();
   L_Imagen.ID = NOMB;
   // HVAL is used as the image URL.
   L_Imagen.ImageUrl = HVAL;
   if(HBGC != "") { L_Imagen.BackColor = System.Drawing.Color.FromName(HBGC);  }
   if(HCLR != "") { L_Imagen.ForeColor = System.Drawing.Color.FromName(HCLR);  }
   if(HLET != "") { L_Imagen.Font.Name = HLET;      }
   if(HBST != "") { L_Imagen.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
   if(HTOL != "") { L_Imagen.ToolTip = HTOL;  }
   if(HTAM != "") { L_Imagen.Font.Size  = F_FontSize.FontSize(HTAM); }
   phodatos.Controls.Add(L_Imagen);
  } // prp Z7_Imagen
 
 //*****************
 protected void Z8_Check(string NOMB,int TAMA,int LONG,string HBOL,string HBAK,string HBGC,string HCLR,string HLET,string HTAM,string HBST,string HVAL,string HTOL)
  {
   System.Web.UI.WebControls.CheckBox L_Check; 
   L_Check = new CheckBox();
   L_Check.ID = NOMB;
   // HVAL is the caption, not the checked state; B1_LeeTags later reads Checked as "True" or
   // "False".
   L_Check.Text = HVAL;
   if(HBGC != "") { L_Check.BackColor = System.Drawing.Color.FromName(HBGC);  }
   if(HCLR != "") { L_Check.ForeColor = System.Drawing.Color.FromName(HCLR);  }
   if(HLET != "") { L_Check.Font.Name = HLET;      }
   if(HBST != "") { L_Check.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
   if(HTOL != "") { L_Check.ToolTip = HTOL;  }
   if(HTAM != "") { L_Check.Font.Size  = F_FontSize.FontSize(HTAM); }
   if(HBOL != "0") { L_Check.Font.Bold  = true;  }
   phodatos.Controls.Add(L_Check);
  } // prp Z8_Check
 //*****************
 protected void Z9_Radio(string NOMB,int TAMA,int LONG,string HBOL,string HBAK,string HBGC,string HCLR,string HLET,string HTAM,string HBST,string HVAL,string HTOL,string GRUP)
  {
   RadioButton L_Radio; 
   L_Radio = new RadioButton();
   // GRUP is the group's table name, so every radio button in one field group is mutually
   // exclusive.
   L_Radio.GroupName = GRUP;
   L_Radio.ID = NOMB;
   L_Radio.Width = LONG; 
   L_Radio.Text = HVAL;
   if(HBGC != "") { L_Radio.BackColor = System.Drawing.Color.FromName(HBGC);  }
   if(HCLR != "") { L_Radio.ForeColor = System.Drawing.Color.FromName(HCLR);  }
   if(HLET != "") { L_Radio.Font.Name = HLET;      }
   if(HBST != "") { L_Radio.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
   if(HTOL != "") { L_Radio.ToolTip = HTOL;  }
   if(HTAM != "") { L_Radio.Font.Size  = F_FontSize.FontSize(HTAM); }
   if(HBOL != "0") { L_Radio.Font.Bold  = true;  }
   phodatos.Controls.Add(L_Radio);
  } // prp Z9_Radio
 //*******************
 protected void Z10_Lista(string NOMB,int TAMA,int LONG,string HBOL,string HBAK,string HBGC,string HCLR,string HLET,string HTAM,string HBST,string HVAL,string HTOL,string HLIS)
  {
   System.Web.UI.WebControls.DropDownList L_Lista; 
   L_Lista = new System.Web.UI.WebControls.DropDownList();
   L_Lista.ID = NOMB;
   L_Lista.Width = LONG; 
   L_Lista.Text = HVAL;
   if(HBGC != "") { L_Lista.BackColor = System.Drawing.Color.FromName(HBGC);  }
   if(HCLR != "") { L_Lista.ForeColor = System.Drawing.Color.FromName(HCLR);  }
   if(HLET != "") { L_Lista.Font.Name = HLET;      }
   if(HBST != "") { L_Lista.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
   if(HTOL != "") { L_Lista.ToolTip = HTOL;  }
   if(HTAM != "") { L_Lista.Font.Size  = F_FontSize.FontSize(HTAM); }
   if(HBOL != "0") { L_Lista.Font.Bold  = true;  }
   // Counting ':' only decides whether any items are built. The array allocated from that count is
   // replaced by Split, so its size does not bound the loop.
   int INDICEHL= 0;
   for (int I=0 ; I < HLIS.Length ; I++)
   {
    if (HLIS.Substring(I, 1).Equals(":")) 
     {
      INDICEHL ++;
     }
   }
   string [] ARREGLO = new string[INDICEHL];
   string [] ARREGLO2 = new string[3];
   if (ARREGLO.Length > 0) {
   // For "A:Uno,B:Dos" this yields items with value A and text Uno, and value B and text Dos.
   // Every comma-separated piece must contain a ':', or indexing [1] throws.
   ARREGLO =HLIS.Split(',');
   for (int INDICE= 0; INDICE < ARREGLO.Length; INDICE++)
    {
    System.Web.UI.WebControls.ListItem ITEM= new System.Web.UI.WebControls.ListItem();
    ARREGLO2 = ARREGLO[INDICE].Split(':');
    ITEM.Value = ARREGLO2[0];
    ITEM.Text = ARREGLO2[1];
    L_Lista.Items.Add(ITEM);
    }
   }
   phodatos.Controls.Add(L_Lista);
  } // prp Z10_Lista
 //***************
 protected void Z11_ListaAvi(string NOMB,int TAMA,int LONG,string HBOL,string HBAK,string HBGC,string HCLR,string HLET,string HTAM,string HBST,string HVAL,string HTOL,string HLIS)
  {
   System.Web.UI.WebControls.ListBox L_ListaAvi; 
   L_ListaAvi = new System.Web.UI.WebControls.ListBox();
   L_ListaAvi.ID = NOMB;
   L_ListaAvi.Width = LONG; 
   L_ListaAvi.Text = HVAL;
   if(HBGC != "") { L_ListaAvi.BackColor = System.Drawing.Color.FromName(HBGC);  }
   if(HCLR != "") { L_ListaAvi.ForeColor = System.Drawing.Color.FromName(HCLR);  }
   if(HLET != "") { L_ListaAvi.Font.Name = HLET;      }
   if(HBST != "") { L_ListaAvi.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
   if(HTOL != "") { L_ListaAvi.ToolTip = HTOL;  }
   if(HTAM != "") { L_ListaAvi.Font.Size  = F_FontSize.FontSize(HTAM); }
   if(HBOL != "0") { L_ListaAvi.Font.Bold  = true;  }
   // Same item parsing as Z10_Lista, but into a ListBox.
   int INDICEHL= 0;
   for (int I=0 ; I < HLIS.Length ; I++)
   {
    if (HLIS.Substring(I, 1).Equals(":")) 
     {
      INDICEHL ++;
     }
   }
   string [] ARREGLO = new string[INDICEHL];
   string [] ARREGLO2 = new string[3];
   if (ARREGLO.Length > 0) {
   ARREGLO =HLIS.Split(',');
   for (int INDICE= 0; INDICE < ARREGLO.Length; INDICE++)
    {
    System.Web.UI.WebControls.ListItem ITEM= new System.Web.UI.WebControls.ListItem();
    ARREGLO2 = ARREGLO[INDICE].Split(':');
    ITEM.Value = ARREGLO2[0];
    ITEM.Text = ARREGLO2[1];
    L_ListaAvi.Items.Add(ITEM);
    }
   }
   phodatos.Controls.Add(L_ListaAvi);
  } // prp Z11_ListaAvi
 //**********
 protected void Z12_Video(string NOMB,int TAMA,int LONG,string HBAK,string HBGC,string HCLR,string HLET,string HTAM,string HBST,string HVAL,string HTOL)
  {
   System.Web.UI.WebControls.Image L_Imagen; 
   L_Imagen = new System.Web.UI.WebControls.Image();
   L_Imagen.ID = NOMB;
   L_Imagen.ImageUrl = HVAL;
   // Besides ImageUrl, the same value goes into the dynsrc attribute, with start set to mouseover.
   L_Imagen.Attributes.Add("dynsrc",HVAL);
   L_Imagen.Attributes.Add("start","mouseover");
   if(HBGC != "") { L_Imagen.BackColor = System.Drawing.Color.FromName(HBGC);  }
   if(HCLR != "") { L_Imagen.ForeColor = System.Drawing.Color.FromName(HCLR);  }
   if(HLET != "") { L_Imagen.Font.Name = HLET;      }
   if(HBST != "") { L_Imagen.BorderStyle = F_BorderStyle.BorderStyle(HBST); }
   if(HTOL != "") { L_Imagen.ToolTip = HTOL;  }
   if(HTAM != "") { L_Imagen.Font.Size  = F_FontSize.FontSize(HTAM); }
   phodatos.Controls.Add(L_Imagen);
  } // prp 
 //*****************
 protected void Z13_Boton(string NOMB,string ENCA,string TAMA)
  {  
   // Builds a LinkButton in pholista with caption ENCA and an "Ordenar por" tooltip.
   System.Web.UI.WebControls.LinkButton L_Boton;
   L_Boton = new LinkButton();
   L_Boton.ID = NOMB;
   L_Boton.Text = ENCA;
   L_Boton.Font.Size = F_FontSize.FontSize("Small");
   L_Boton.ForeColor = System.Drawing.Color.FromName("black");
   L_Boton.ToolTip = "Ordenar por " + ENCA;
   L_Boton.OnClientClick = "lnkfond_Click";
   pholista.Controls.Add(L_Boton);
  }
 //******************
 protected void W1_GeneraEnc(string TABLA)
  {
   // Opens the list table and writes its header row. W2_generaCuerpo writes the body rows and the
   // closing tag, so these two must run in this order.
   X2_EscHtml("<TABLE id='tab_enc' style='background-color:White;border-color:Black;border-width:1px;border-style:solid;font-family:Arial Narrow;font-size:Small;'> \n");
   X2_EscHtml("<TR align='center' style='background:url(../$im/B_barra_7z.gif);border-style:NotSet;font-size:Small;'>\n");
   // A fixed "Ren" column leads, then column 1 of each header row becomes a heading cell.
   X2_EscHtml("<td>Ren</td>");
   foreach(DataRow C_dato in W_dataset.Tables[TABLA].Rows)
    {
    G_Columnas = "" + C_dato[0]  + "ç" + C_dato[1]  + "ç" + C_dato[2] ;
    G_Col =G_Columnas.Split('ç');              
    X2_EscHtml("<td>\n");
    X2_EscHtml(G_Col[1]);
    X2_EscHtml("</td>\n");
    }
   X2_EscHtml("</tr> \n");
  } // prp W1_GeneraEnc
 //**********
 protected void W2_generaCuerpo(string e_nomtab)
  {
   // lee datos de la tabla 
   int N1 = 1;
   // Rows alternate background: the first is grey (#d4d0c8), the second white, and so on.
   foreach(DataRow W_cam in W_dataset.Tables[e_nomtab].Rows)
   {
   if (N1.Equals(1))
    {
     X2_EscHtml("<tr style='background-color:#d4d0c8;'> \n");
     N1 = 0;
    }
   else  
   {
    X2_EscHtml("<tr style='background-color:white;'> \n");
    N1 =1;
   }
   // Column 0 is skipped, so every body row needs one more column than there are headings after
   // "Ren". Values are written into cells without encoding.
   for(int k = 1; k <= (W_cam.ItemArray.Length - 1); k++)
   {
    L_codigo =  "" + W_cam[k];
    X2_EscHtml("<td>" + L_codigo + "</td> \n");
   } 
   X2_EscHtml("</tr> \n");
  }
  X2_EscHtml("</table> \n");
  } // W2_generaCuerpo	
 //***************
 protected void lnktope_Click(object sender, EventArgs e)
  {
    // Jumps to page 1 after saving the current rows-per-page value.
    this.ViewState["V_pag"] = 1;
    // A failed parse leaves 0, which the next line clamps to 1.
    decimal.TryParse(txtrxp.Text, out LX_rxp);
    if (LX_rxp < 1) { LX_rxp = 1; }
    this.ViewState["V_rxp"] = LX_rxp;
    this.W3_Listando();
  }    
 //***************
 protected void lnkatra_Click(object sender, EventArgs e)
  {
    decimal.TryParse(txtrxp.Text, out LX_rxp);
    if (LX_rxp < 1) { LX_rxp = 1; }
    this.ViewState["V_rxp"] = LX_rxp;
    // Steps back one page, never below 1.
    LX_pag = System.Convert.ToDecimal("" + this.ViewState["V_pag"]);
    LX_pag--;
    if (LX_pag < 1) LX_pag = 1;
    this.ViewState["V_pag"] = LX_pag;
    this.W3_Listando();
  }
 //***************
 protected void lnkadel_Click(object sender, EventArgs e)
  {
    // Steps forward one page, capped at the last page. With 45 rows and 10 per page,
    // Ceiling(4.5)=5, so moving from page 5 to 6 is clamped back to 5.
    LX_nren = System.Convert.ToDecimal("" + this.ViewState["V_nren"]);
    decimal.TryParse(txtrxp.Text, out LX_rxp);
    if (LX_rxp < 1) { LX_rxp = 1; }
    this.ViewState["V_rxp"] = LX_rxp;
    LX_pag = System.Convert.ToDecimal("" + this.ViewState["V_pag"]);
    LX_pag++;
    if (LX_pag > System.Math.Ceiling(LX_nren / LX_rxp)) {LX_pag = System.Math.Ceiling(LX_nren / LX_rxp); }
    // With no rows the cap is 0, and this line lifts the page back to 1.
    if (LX_pag < 1) LX_pag = 1;
    this.ViewState["V_pag"] = LX_pag;
    this.W3_Listando();
  }  
//*****************
 protected void lnkfond_Click(object sender, EventArgs e)
  {
    LX_nren = System.Convert.ToDecimal("" + this.ViewState["V_nren"]);
    decimal.TryParse(txtrxp.Text, out LX_rxp);
    if (LX_rxp < 1) { LX_rxp = 1; }
    this.ViewState["V_rxp"] = LX_rxp;
    // The last page is Ceiling(total/rows per page); 45 rows at 10 per page gives page 5.
    LX_pag = System.Math.Ceiling(LX_nren / LX_rxp);
    if (LX_pag < 1) LX_pag = 1;
    this.ViewState["V_pag"] = LX_pag;
    this.W3_Listando();
  }
 //****************
 protected void W3_Listando()
  {
     // Restores paging from ViewState. V_rxp may hold the text box string or a decimal, and
     // TryParse on its text handles both.
     LX_pag = System.Convert.ToDecimal("" + this.ViewState["V_pag"]);
     LX_nren = System.Convert.ToDecimal("" + this.ViewState["V_nren"]);
     decimal.TryParse("" + this.ViewState["V_rxp"], out LX_rxp);
     if (LX_rxp < 1) { LX_rxp = 1; }
     // A zero row count is raised to 1 so the label shows "de 1" instead of "de 0". For 45 rows at
     // 10 per page it shows "Pagina 1 de 5".
     if (LX_nren < 1) {LX_nren = 1;}
     lblpag.Text = "Pagina " + LX_pag + " de " + System.Math.Ceiling(LX_nren / LX_rxp);
     // titulo
     this.A19_ListInf( "T_ENCA" , "quarimex$2013..dt_e$_e$zscreen010 @ntra," + G_Clave, new SqlParameter("@ntra", LX_ntra) );
     // The header must be rendered here, because the next A19_ListInf call clears W_dataset,
     // including T_ENCA.
     this.W1_GeneraEnc("T_ENCA");
     // cuerpo
     this.A19_ListInf("T_CUER" , "quarimex$2013..dt_e$_e$zscreen011 @ntra," + LX_pag + "," + LX_rxp + "," + G_Clave, new SqlParameter("@ntra", LX_ntra) );                          
     // The body query receives the page number and rows per page as literal arguments ahead of
     // G_Clave.
     this.W2_generaCuerpo("T_CUER");
  }
 //*********
 protected void W3_SQLString(string instruccionSQL, params SqlParameter[] e_parametros )
  {
   // Leaves the first column of the last row in G_String. With no rows G_String keeps its previous
   // value, so callers may read stale data.
   SqlCommand instruccion = new SqlCommand( instruccionSQL , G_ConectaBD);
   instruccion.Parameters.AddRange(e_parametros);
   // Open happens outside the try, so a connection failure propagates to the caller instead of
   // going to G_err.
   G_ConectaBD.Open();
   try 
   {
   SqlDataReader registros = instruccion.ExecuteReader();
   // lee el campo y valida 
   while (registros.Read()) 
    {
     // Appending 'ç' and taking element 0 of the split keeps the value up to its first 'ç'; "12"
     // gives "12".
     G_Columnas = "" + registros[0] + "ç" ;
     G_Col =G_Columnas.Split('ç');              
     G_String = G_Col[0];
    }
   } 
   catch (SqlException ErrorSQL)
   {
    G_err = "" + ErrorSQL;
   } 
   finally 
   {G_ConectaBD.Close();}
  }// prp SQLString
 //***
 protected void ddlcons_SelectedIndexChanged(object sender, EventArgs e)
  {
   // Only writes the handler name into lblemp.
   lblemp.Text = "ddlcons_SelectedIndexChanged" ;
  } // 
 
 //*****
 protected void lnkmenu_Click(object sender, EventArgs e)
 {
  // PreInit always sets L_tipsal, so "0" and the default both go to the same start page.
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
   } // fin switch
 }// fin metodo lnkmenu
 //******
 protected void lnkregr_Click(object sender, EventArgs e)
 {
     // Always returns to the same form page regardless of L_tipsal.
     Response.Redirect("quarimex_ele_xfrm.aspx");
 }// fin
 //******
 protected void lnkmodi_Click(object sender, EventArgs e)
 {
   // Runs after Page_Load has rebuilt the dynamic fields, so B0_LeeColDatos can find them and read
   // their posted values into LX_registro.
   this.B0_LeeColDatos( "quarimex$2013..dt_e$_e$zscreen016 @ntra," + G_Clave, new SqlParameter("@ntra", LX_ntra));  
   // The collected values and the record id are handed over in Session for the page that follows.
   Session["SG_xreg"] = LX_registro; 
   Session["SG_id"] = txtid.Text;
   // With L_tipsal "0" the confirm dialog navigates the frame named apli in the parent window;
   // otherwise it navigates the current window. The two branches register under different keys.
   switch (L_tipsal)
   {
    case "0":
     Page.ClientScript.RegisterStartupScript(this.GetType(),"MiScript","if(confirm('Modificar Registro?')) parent.apli.location.href = 'quarimex_ele_xmodi.aspx';",true);  
   	 break;
	default:
     Page.ClientScript.RegisterStartupScript(this.GetType(),"MiScript2","if(confirm('Modificar Registro?')) location.href = 'quarimex_ele_xmodi.aspx';",true);  
   	 break;
   }
 }// fin
  //*******
 protected void lnkelim_Click(object sender, EventArgs e)
 {
   // Only the id is stored for deletion; no field values are collected.
   Session["SG_id"] = txtid.Text; 
   switch (L_tipsal)
   {
    case "0":
     Page.ClientScript.RegisterStartupScript(this.GetType(),"MiScript","if(confirm('Eliminar Registro?')) parent.apli.location.href = 'quarimex_ele_xelim.aspx';",true);  
   	 break;
	default:
     Page.ClientScript.RegisterStartupScript(this.GetType(),"MiScript2","if(confirm('Eliminar Registro?')) location.href = 'quarimex_ele_xelim.aspx';",true);  
   	 break;
   }
 }// fin
//*************
 protected void C1_IniciaDatos(string instruccionSQL, params SqlParameter[] e_parametros)
  {
   // Writes columns 1 and 2 of each row, joined, as one line of the fn_inicio body; column 0 is
   // not used.
   SqlCommand instruccion = new SqlCommand( instruccionSQL , G_ConectaBD);
   instruccion.Parameters.AddRange(e_parametros);
   G_ConectaBD.Open();
   try 
   {
   SqlDataReader registros = instruccion.ExecuteReader();
   // lee el campo y valida 
    while (registros.Read()) 
     {
      G_Columnas = "" + registros[0]  + "ç" + registros[1]  + "ç" + registros[2];
      G_Col =G_Columnas.Split('ç');              
      X3_EscHtml(G_Col[1] + G_Col[2] + " \n") ;
     }
   } 
   catch (SqlException ErrorSQL)
   {
    G_err = "" + ErrorSQL;
   } 
   finally 
   {G_ConectaBD.Close();}
  }// prp C1_IniciaDatos
 //***************
 protected void B0_LeeColDatos(string instruccionSQL, params SqlParameter[] e_parametros)
  {
   // Each row names a field (column 1), its control kind (column 2) and a flag (column 3); column
   // 0 is not used.
   SqlCommand instruccion = new SqlCommand( instruccionSQL , G_ConectaBD);
   instruccion.Parameters.AddRange(e_parametros);
   G_ConectaBD.Open();
   try 
    {
     SqlDataReader registros = instruccion.ExecuteReader();
     while (registros.Read()) 
      {
      G_Columnas = "" + registros[0]  + "ç" + registros[1]  + "ç" + registros[2]  + "ç" + registros[3] ;
      G_Col =G_Columnas.Split('ç');              
      // Values are appended in row order, so the position of a value in LX_registro matches the
      // query's row order.
      this.B1_LeeTags(G_Col[1],G_Col[2],G_Col[3]);
      }
    }
   catch (SqlException ErrorSQL)
    {
     G_err = "" + ErrorSQL;
    }
   finally 
    {G_ConectaBD.Close();}
  } // prp B0_LeeColDatos
 //*****************
 protected void B1_LeeTags(string NOMC,string HTML,string TATR)
  {
   string LX_valor= "";
   // A field name not found on the page yields "0" instead of an error.
   Control ctlCampo = this.FindControl(NOMC);
   if (ctlCampo != null) 
    {
     // The kind must match the control type built by Z0_Html; a mismatch makes the cast throw
     // InvalidCastException.
     switch(HTML)
      {
       case "1":
        TextBox txtCampo1;
        txtCampo1 = (TextBox)this.FindControl(NOMC);
        LX_valor = txtCampo1.Text;
        break;
      case "2":
        TextBox txtCampo2;
        txtCampo2 = (TextBox)this.FindControl(NOMC);
        LX_valor = txtCampo2.Text;
        break;
      case "3":
        TextBox txtCampo3;
        txtCampo3 = (TextBox)this.FindControl(NOMC);
        LX_valor = txtCampo3.Text;
        break;
      case "4":
        HiddenField txtCampo4;
        txtCampo4 = (HiddenField)this.FindControl(NOMC);
        LX_valor = txtCampo4.Value;
        break;
      case "5":
        TextBox txtCampo5;
        txtCampo5 = (TextBox)this.FindControl(NOMC);
        LX_valor = txtCampo5.Text;
        break;
      // Check boxes and radio buttons give "True" or "False".
      case "8":
        CheckBox chkCampo;
        chkCampo = (CheckBox)this.FindControl(NOMC);
        LX_valor = ""+chkCampo.Checked;
        break;
      case "9":
        RadioButton radCampo;
        radCampo = (RadioButton)this.FindControl(NOMC);
        LX_valor = "" + radCampo.Checked;
        break;
      case "10":
        DropDownList lstCampo1;
        lstCampo1 = (DropDownList)this.FindControl(NOMC);
        LX_valor = lstCampo1.Text;
        break;
      case "11":
        ListBox lstCampo2;
        lstCampo2 = (ListBox)this.FindControl(NOMC);
        LX_valor = lstCampo2.Text;
        break;
      // Kinds with no readable value (label, image, video) and unknown kinds give "0".
      default:
        LX_valor = "0";
        break;
      } // end of SWITCH
     }
     else { LX_valor = "0";}
     // With flag "S" the value is wrapped in '¯' marks. Commas inside values become '¶' so that
     // the comma still separates fields.
     if (TATR.Equals("S"))
      {
       // For "a,b" with flag "S" this appends "¯a¶b¯,". A following value 5 without the flag then
       // makes "¯a¶b¯,5,".
       LX_registro = LX_registro + "¯" + LX_valor.Replace(",","¶") + "¯,";  
      }
     else
      {
      LX_registro = LX_registro + LX_valor.Replace(",","¶") + ","; 
      } 
  }// prp B1_LeeTags
 //********************
 protected void X4_EscHtml(string Linea)
   {
     // Writes to phocat, the placeholder that holds the catalog-level script built during
     // Page_Init.
     Literal L_literal; 
     L_literal = new Literal();
     L_literal.Text = Linea;
     phocat.Controls.Add(L_literal);
   } // X4_EscHtml
 //*****
 protected void W1_NivelesCat(string instruccionSQL, params SqlParameter[] e_parametros)
  {
   // Writes column 1 of each row, as one line, into phocat, in the middle of the function that
   // I01_Niveles is emitting.
   SqlCommand instruccion = new SqlCommand( instruccionSQL , G_ConectaBD);
   instruccion.Parameters.AddRange(e_parametros);
   G_ConectaBD.Open();
   try 
   {
   SqlDataReader registros = instruccion.ExecuteReader();
   while (registros.Read()) 
    {
     G_Columnas = "" + registros[0]  + "ç" + registros[1] ;
     G_Col =G_Columnas.Split('ç');
     this.X4_EscHtml(G_Col[1] + " \n" );
    }
   } 
   catch (SqlException ErrorSQL)
   {
    G_err = "" + ErrorSQL;
   } 
   finally 
   {G_ConectaBD.Close();}
  }// prp W1_NivelesCat	
  //*****
 protected void K0_Execute(string instruccionSQL, params SqlParameter[] e_parametros)
  {
   // execute
   SqlCommand instruccion = new SqlCommand( instruccionSQL , G_ConectaBD);
   instruccion.Parameters.AddRange(e_parametros);
   // As in W3_SQLString, opening the connection happens outside the try.
   G_ConectaBD.Open();
   try 
   {
   SqlDataReader registros = instruccion.ExecuteReader();
   while (registros.Read()) 
    {
     // The value is not followed by an added 'ç', but it is still split, so G_String keeps the
     // text before any 'ç'; with no rows it keeps its previous value.
     G_Columnas =  "" + registros[0]  ;
     G_Col =G_Columnas.Split('ç');
     G_String = G_Col[0];
    }
   } 
   catch (SqlException ErrorSQL)
   {
    G_err = "" + ErrorSQL;
   } 
   finally 
   {G_ConectaBD.Close();}
  }// prp K0_Execute
} //*** fin clase xmod.aspx.cs 
