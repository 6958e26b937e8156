/*
 * Builds a navigation page from the database. Page_PreInit reads display settings into ViewState,
 * sizes and colours the two tables from them, fills the men_rec menu and the tre_menu tree, and
 * reads body text into LX_body. Y2_DisGraf must fill ViewState before A0_DisGraf and A1_DisGrafPag
 * read it, and A1_CreaTablas must fill TABTREE before A2_LeeMenu walks it. Selecting a tree node
 * stores its parts in session keys and picks the frame page or a popup. The Salida item and
 * lnk_salida both run a query, clear the session and redirect to the exit page.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class quarimex_ele_tree : System.Web.UI.Page
{
    private string G_String;
    private string G_Columnas;
    private string G_Renglones;
    private int G_ind;
    private int G_ind2;
    private string G_Cadena;
    private string G_Clave = "'<CLAVE>'";
    SqlConnection G_ConectaBD = new SqlConnection(ConfigurationManager.AppSettings["G_DatosBD"]);
    DataSet L_dataset = new DataSet();
    private string[] G_Col = new string[20];
    private string[] G_Ren= new string[20];
    private TreeNode[] L_nodoraiz = new TreeNode[50];
    private TreeNode[] L_nodoniv2 = new TreeNode[200];
    private string G_Redirect="";
    private string LA_frame="";
    public string LX_frame="";
    public string LX_body = "";
    private string LX_cusr = "";
    private string LX_cses = "";
    private string L_nusr = "";
    private string L_cusr = "";
    private string L_cses = "";
    private string L_nmod = "";
    private string L_ntra = "";
    private string L_nope = "";
    private string L_ntop = "";
    private string L_nomt = "";
    private string L_nomo = "";
    private string[] G_ParteREC = new string[10];
    private string[] G_Parte = new string[10];
    private string L_javascript = "";

    /// <summary>
    /// Runs on every request, postbacks included, so the menu and tree are built again before any
    /// click handler runs.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        A00_VariablesEntrada();
        A0_DisGraf();

        A0_InicioREC();
        
        LA_frame = "quarimex_ele_apltree.aspx";
        LX_frame = "quarimex_ele_apltree.aspx";
        // Needs L_nusr from A00_VariablesEntrada; A2_LeeMenu then reads the TABTREE table that
        // this call fills.
        A1_CreaTablas("TABTREE", "quarimex$2013..dt_a$_z$zzseltree_ele " + L_nusr);
        A2_LeeMenu();
        this.lbluser.Text = string.Format("{0}", Session["SG_user"]);
        this.lbluser.ToolTip = string.Format("{0}", Session["SG_nomu"]);
        X0_exec("quarimex$2013..dt_a$_a$m$scr001 'e$$'," + G_Clave);
        // If the query returns no rows, G_String still holds the menu title from A0_InicioREC, and
        // LX_body gets that text.
        LX_body = G_String; 
      
        this.DataBind();
    }
    protected void A00_VariablesEntrada()
    {
        // Reset to "0" on each request; a node selection later in the same postback sets it to "1"
        // or "2".
        Session["SG_tipsal"] = "0";
        
        L_cusr = string.Format("{0}", Session["SG_cusr"]);
        L_nusr = string.Format("{0}", Session["SG_nusr"]);
        L_cses = string.Format("{0}", Session["SG_cses"]);

        // Fills the ViewState keys that A0_DisGraf and A1_DisGrafPag read, so it must run first.
        Y2_DisGraf("quarimex$2013..dt_a$_z$zzrec_disgraf 'e$$'," + G_Clave);
    }
    /// <summary>
    /// Each size falls back to a default when its key is empty: the menu table is 600 high by 300
    /// wide, and the application table is 200 by 1000. For example, VY_MHEI "450" gives a 450-pixel
    /// height; non-numeric text makes Convert.ToInt32 throw FormatException.
    /// </summary>
    protected void A0_DisGraf()
    {
        if (string.Format("{0}", ViewState["VY_MHEI"]).Length > 0)
        {
            Tab_menu.Height = Convert.ToInt32(string.Format("{0}", ViewState["VY_MHEI"]));
        }
        else
        {
            Tab_menu.Height = 600;
        }
        if (string.Format("{0}", ViewState["VY_MWID"]).Length > 0)
        {
            Tab_menu.Width = Convert.ToInt32(string.Format("{0}", ViewState["VY_MWID"]));
        }
        else
        {
            Tab_menu.Width = 300; 
        }

        if (string.Format("{0}", ViewState["VY_AHEI"]).Length > 0)
        {
            Tab_apl.Height = Convert.ToInt32(string.Format("{0}", ViewState["VY_AHEI"]));
        }
        else
        {
            Tab_apl.Height = 200;
        }
        if (string.Format("{0}", ViewState["VY_AWID"]).Length > 0)
        {
            Tab_apl.Width = Convert.ToInt32(string.Format("{0}", ViewState["VY_AWID"]));
        }
        else
        {
            Tab_apl.Width = 1000;
        }
        // The background image and colour are applied only when their keys are non-empty;
        // otherwise the control keeps its existing setting.
        if (string.Format("{0}", ViewState["VY_MBAK"]).Length > 0)
        {
            Tab_menu.BackImageUrl = string.Format("{0}", ViewState["VY_MBAK"]);
        }
        if (string.Format("{0}", ViewState["VY_MBGC"]).Length > 0)
        {
            Tab_menu.Style.Add("background-color", string.Format("{0}", ViewState["VY_MBGC"]));
        }
        if (string.Format("{0}", ViewState["VY_ABAK"]).Length > 0)
        {
            Tab_apl.BackImageUrl = string.Format("{0}", ViewState["VY_ABAK"]);
        }
        if (string.Format("{0}", ViewState["VY_ABGC"]).Length > 0)
        {
            Tab_apl.Style.Add("background-color", string.Format("{0}", ViewState["VY_ABGC"]));
        }
        // Only the exact text "1" counts: here it stops the background from repeating, and for
        // VY_AVIS it shows Tab_apl, which any other value, empty included, hides.
        if (string.Format("{0}", ViewState["VY_MEAT"]).Equals("1") )
        {
            Tab_menu.Style.Add("background-repeat", "no-repeat");
        }
        if (string.Format("{0}", ViewState["VY_AEAT"]).Equals("1"))
        {
            Tab_apl.Style.Add("background-repeat", "no-repeat");
        }
        if (string.Format("{0}", ViewState["VY_AVIS"]).Equals("1"))
        {
            Tab_apl.Visible=true;
        }
        else
        {
            Tab_apl.Visible = false;
        }
    }

  /// <summary>
  /// Builds one top menu item titled with the base query's result, adds a child for each row of the
  /// second query, and then adds Salida after all of them.
  /// </summary>
  protected void A0_InicioREC()
  {
      X0_exec("quarimex$2013..dt_a$_z$zzsrec_base e$$");

      MenuItem MenItem1 = new MenuItem();
      MenItem1.Text = "&nbsp; &nbsp; " + G_String;
      MenItem1.Value = "";
      A01_LeeREC(MenItem1, "quarimex$2013..dt_a$_z$zzsrec_no 'e$$'," + L_nusr);
      X0_MenuItem2(MenItem1, "&nbsp; &nbsp; Salida", "Salida");
      men_rec.Items.Add(MenItem1);
  }
  /// <summary>
  /// Each row adds a child whose text is column 1 and whose value is columns 2 and 3 joined by "|";
  /// for example, the row 5, Item, abc, xyz gives the value "abc|xyz".
  /// </summary>
  protected void A01_LeeREC(MenuItem e_MenItem1, string instruccionSQL)
  {
      string G_RecReco = "";
      SqlCommand myCommand1 = new SqlCommand(instruccionSQL, G_ConectaBD);
      G_ConectaBD.Open();
      // A SqlException of the query or of reading shows the label message; finally closes the
      // connection.
      try
      {
          SqlDataReader r_registros1 = myCommand1.ExecuteReader();
          while (r_registros1.Read())
          {
              G_Columnas = string.Format("{0}ç{1}ç{2}ç{3}", r_registros1[0], r_registros1[1], r_registros1[2], r_registros1[3]);
              G_Col = G_Columnas.Split('ç');
              G_RecReco = G_Col[2] + "|" + G_Col[3];
              X0_MenuItem2(e_MenItem1, "&nbsp; &nbsp; " + G_Col[1], G_RecReco);
          }
      }
      catch (SqlException){lbltem.Text = "Error: en el reconocedor";}
      finally
      {
          G_ConectaBD.Close();
      }
  }
  protected void men_rec_MenuItemClick(object sender, MenuEventArgs e)
  {
      // Salida is checked first, and Response.Redirect ends the request, so the split below runs
      // only for row items.
      if (men_rec.SelectedValue.Equals("Salida"))
      {
          X0_exec("quarimex$2013..dt_a$$_$dses " + L_nusr);
          Session.Clear();
          Response.Redirect("../quarimex_k_inisal.aspx");
      }
      G_Cadena = men_rec.SelectedValue;
      
      G_ParteREC = G_Cadena.Split('|');

      // Example: the value "abc|xyz" redirects to "../abc/quarimex_xyz_tree.aspx". A value without
      // "|" throws IndexOutOfRangeException.
      Response.Redirect("../" + G_ParteREC[0] + "/quarimex_" + G_ParteREC[1] + "_tree.aspx");
  }

  protected void Page_Load(object sender, EventArgs e)
  {
      A1_DisGrafPag();

  }
  /// <summary>
  /// Runs at Load, after Page_PreInit has filled ViewState; the image text goes straight into the
  /// CSS background-image property.
  /// </summary>
  protected void A1_DisGrafPag()
  {
      if (string.Format("{0}", ViewState["VY_FBAK"]).Length > 0)
      {
          Page.Form.Style.Add("background-image", string.Format("{0}", ViewState["VY_FBAK"]));
      }
      if (string.Format("{0}", ViewState["VY_FBGC"]).Length > 0)
      {
          Page.Form.Style.Add("background-color", string.Format("{0}", ViewState["VY_FBGC"]));
      }
  }
  protected void X0_MenuItem2(MenuItem e_MenuItem, string e_nomb, string e_val)
  {
      MenuItem MenItem1 = new MenuItem();
      MenItem1.Text = e_nomb;
      MenItem1.Value = e_val;
      e_MenuItem.ChildItems.Add(MenItem1);
  }
  
    /// <summary>
    /// There is no catch, so a query error reaches Page_PreInit, while finally still closes the
    /// connection.
    /// </summary>
    protected void A1_CreaTablas(string e_nomtab, string instruccionSQL)
    {
      SqlCommand myCommand = new SqlCommand(instruccionSQL, G_ConectaBD);
      
      SqlDataAdapter da = new SqlDataAdapter(myCommand);
      try
      {
        G_ConectaBD.Open();
        da.Fill(L_dataset, e_nomtab);
        G_ConectaBD.Close();
      }
      finally
      {
        G_ConectaBD.Close();
      }
    }

    /// <summary>
    /// Rows are taken in their stored order: a level "1" row starts a new root, and a level "2" row
    /// becomes a child of the latest root, so each level-2 row must follow its parent. Both
    /// counters start at 1 and leave slot 0 empty, so the arrays hold at most 49 roots and 199
    /// children.
    /// </summary>
    protected void A2_LeeMenu()
    {
        string G_String1="";
        G_ind = 0;
        G_ind2 = 0;
        foreach (DataRow L_dr0 in L_dataset.Tables["TABTREE"].Rows)
        {
            // Both branches build the same value, the six columns joined by "|": the row 7, 2,
            // Nodo, 3, 15, 0 gives "7|2|Nodo|3|15|0", and column 2 is the node text.
            G_Renglones = string.Format("{0}ç{1}ç{2}ç{3}ç{4}ç{5}", L_dr0[0], L_dr0[1], L_dr0[2], L_dr0[3], L_dr0[4], L_dr0[5]);
            G_Ren=G_Renglones.Split('ç');
            if (G_Ren[1].Equals("2"))
            {
                G_String1 = G_Ren[0] + "|" + G_Ren[1] + "|" + G_Ren[2] + "|" + G_Ren[3] + "|" + G_Ren[4] + "|" + G_Ren[5];
            }
            else
            {
                G_String1 = G_Ren[0] + "|" + G_Ren[1] + "|" + G_Ren[2] + "|" + G_Ren[3] + "|" + G_Ren[4] + "|" + G_Ren[5];
            }
            switch (G_Ren[1])
            {
                case "1":
                    G_ind=G_ind+1;
                    L_nodoraiz[G_ind] = new TreeNode(G_Ren[2], G_String1, "");
                    tre_menu.Nodes.Add(L_nodoraiz[G_ind]);
                    break;
                case "2":
                    G_ind2=G_ind2+1;
                    L_nodoniv2[G_ind2] = new TreeNode(G_Ren[2], G_String1, "");
                    L_nodoraiz[G_ind].ChildNodes.Add(L_nodoniv2[G_ind2]);
                    break;
                default:
                    lbluser.Text = "Error";
                    break;
            }
        }
    }

    /// <summary>
    /// Example: "7|2|Nodo|3|15|0" is level 2 with flag 0, so SG_tipsal becomes "1", the frame stays
    /// on quarimex_ele_apltree.aspx, and quarimex_ele_xfrm.aspx opens full screen in a new window.
    /// Flag "1" loads xfrm in the frame instead, and any other flag changes only the session keys.
    /// </summary>
    protected void tre_menu_SelectedNodeChanged(object sender, EventArgs e)
    {
        G_Cadena = tre_menu.SelectedValue;
        G_Parte = G_Cadena.Split('|');

        // Runs for every selection before the branch; values built by A2_LeeMenu have at least six
        // parts, so indexes up to 5 exist.
        B1_VariablesEnviar();

        if (G_Parte[1].Equals("2"))
        {
            if (G_Parte[5].Equals("0"))
            {
                Session["SG_tipsal"] = "1";
                LX_frame = "quarimex_ele_apltree.aspx";
                this.DataBind();
                L_javascript = " repwindow=window.open('quarimex_ele_xfrm.aspx','Elementos-M1','fullscreen=yes,scrollbars=yes');";
                // Registered as a startup script, so it runs when the returned page loads; the
                // true argument makes ASP.NET wrap it in script tags.
                Page.ClientScript.RegisterStartupScript(GetType(), "MiScript", L_javascript, true);
            }
            if (G_Parte[5].Equals("1"))
            {
                Session["SG_tipsal"] = "2";
                LX_frame = "quarimex_ele_xfrm.aspx";
                this.DataBind();
            }
        }
        else
        {
            Session["SG_tipsal"] = "2";
            LX_frame = "quarimex_ele_apltree.aspx";
            this.DataBind();
        }
    }
    /// <summary>
    /// Part 3 goes to SG_nmod, part 4 to SG_ntra, and part 2 to both SG_nomo and SG_nomt; the other
    /// keys get fixed values.
    /// </summary>
    protected void B1_VariablesEnviar()
    {
        L_nmod = G_Parte[3];
        L_ntra = G_Parte[4];
        L_ntop = "1";
        L_nomo = G_Parte[2];

        Session["SG_nmod"] = L_nmod;
        Session["SG_ntra"] = L_ntra;
        Session["SG_ntop"] = L_ntop;
        Session["SG_nomo"] = L_nomo;
        Session["SG_nomt"] = L_nomo;
        Session["SG_rxp"] = "10";
        Session["SG_pag"] = "1";
        Session["SG_mens"] = "";
    }
    protected void lnk_salida_Click(object sender, EventArgs e)
    {
        // L_nusr was copied from session in Page_PreInit, so it is still set when the query runs;
        // Session.Clear then drops every key before the redirect.
        X0_exec("quarimex$2013..dt_a$$_$dses " + L_nusr);
        Session.Clear();
        Response.Redirect("../quarimex_k_inisal.aspx");
    }

    /// <summary>
    /// Keeps the first column of the last row in G_String, cut at its first ç. G_String is not
    /// reset, so when there are no rows it keeps the value from the previous call; a SqlException
    /// reaches the caller.
    /// </summary>
    protected void X0_exec(string instruccionSQL)
    {
      SqlCommand myCommand = new SqlCommand(instruccionSQL, G_ConectaBD);
      G_ConectaBD.Open();
      try
      {
          SqlDataReader r_registros = myCommand.ExecuteReader();
          while (r_registros.Read())
          {
              G_Columnas = string.Format("{0}ç", r_registros[0]);
              G_Col = G_Columnas.Split('ç');
              G_String = G_Col[0];
          }
      }
      finally
      {
        G_ConectaBD.Close();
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
        G_Columnas = string.Format("{0}ç{1}", r_registros[0], r_registros[1]);
        G_Col = G_Columnas.Split('ç');
        LX_cusr = G_Col[0];
        LX_cses = G_Col[1];
      }
      }
      catch (SqlException){lbluser.Text = "Error: en la lectura";}
      finally
      {
        G_ConectaBD.Close();
      }
    }
    /// <summary>
    /// Copies the 18 columns of the last row into ViewState keys in column order, from column 0 to
    /// VY_PREC through column 17 to VY_AVIS; when there are no rows the keys stay unset and
    /// A0_DisGraf uses its defaults.
    /// </summary>
    protected void Y2_DisGraf(string instruccionSQL)
    {
        SqlCommand myCommand = new SqlCommand(instruccionSQL, G_ConectaBD);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader r_registros = myCommand.ExecuteReader();
            while (r_registros.Read())
            {
                G_Columnas = string.Format("{0}ç{1}ç{2}ç{3}ç{4}ç{5}ç{6}ç{7}ç{8}ç{9}ç{10}ç{11}ç{12}ç{13}ç{14}ç{15}ç{16}ç{17}",
                                           r_registros[0], r_registros[1], r_registros[2],r_registros[3], r_registros[4], r_registros[5],
                                           r_registros[6], r_registros[7], r_registros[8],r_registros[9], r_registros[10], r_registros[11],
                                           r_registros[12], r_registros[13], r_registros[14],r_registros[15], r_registros[16], r_registros[17]);
                // A ç inside a column shifts every later key: a colour "açb" in column 4 puts "b"
                // into VY_MBOX.
                G_Col = G_Columnas.Split('ç');

                ViewState["VY_PREC"] = G_Col[0];
                ViewState["VY_SREC"] = G_Col[1];
                ViewState["VY_DREC"] = G_Col[2];

                    ViewState["VY_MBAK"] = G_Col[3];
                    ViewState["VY_MBGC"] = G_Col[4];
                    ViewState["VY_MBOX"] = G_Col[5];
                    ViewState["VY_FBAK"] = G_Col[6];
                    ViewState["VY_FBGC"] = G_Col[7];
                    ViewState["VY_ABAK"] = G_Col[8];
                    ViewState["VY_ABGC"] = G_Col[9];
                    ViewState["VY_ALET"] = G_Col[10];
                    ViewState["VY_MHEI"] = G_Col[11];
                    ViewState["VY_MWID"] = G_Col[12];
                    ViewState["VY_MEAT"] = G_Col[13];
                    ViewState["VY_AHEI"] = G_Col[14];
                    ViewState["VY_AWID"] = G_Col[15];
                    ViewState["VY_AEAT"] = G_Col[16];
                    ViewState["VY_AVIS"] = G_Col[17];
                
            }
        }
        catch (SqlException) { lbltem.Text = "Error: en la lectura"; }
        finally
        {
            G_ConectaBD.Close();
        }
    }

}
