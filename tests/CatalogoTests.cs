// The catalog form built from metadata, its record list, and the record page with insert, update
// and delete, as the tree opens them.
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Runs the catalog transaction over HTTP through Navegador. Abrir signs in, picks a tree node and
/// loads the form. Agregar posts the Producto values, accepts the confirm script by requesting the
/// insert page, and follows its redirect back to the form. The tests then read records back on the
/// record page, page through the list, or modify and delete them. All tests share one database and
/// run one at a time, so page counts depend on records other tests add. Lista_NoPasa deletes the
/// listed Proveedores records, and Registro_Lista removes its own record so the pages counted
/// elsewhere stay the same.
/// </summary>
public class CatalogoTests
{
    /// <summary>Signs in and opens a transaction from the tree, as its node does.</summary>
    static Navegador Abrir(string nodo = "Productos", string pagina = "/src/quarimex_ele_xfrm.aspx")
    {
        // Entrar stops at the redirect, so the tree page is fetched to load its postback links and
        // hidden fields into Html before the node event is posted.
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_tree.aspx");
        // The node's postback argument is read from the link that bears its text; the form fetched
        // next depends on the node chosen here, as the Inicio theory shows.
        n.Evento("tre_menu", n.Argumento("tre_menu", nodo));
        n.Get(pagina);
        return n;
    }

    /// <summary>
    /// The name and description carry commas, which the record page must give back whole. T_GPO5 is
    /// the radio group and radimp its chosen option, and "on" ticks chkactivo.
    /// </summary>
    static readonly (string, string)[] Producto =
    {
        ("txtclave", "T01"), ("txtnombre", "Tornillo, cabeza plana"), ("txtfecha", "14/12/2026"), ("txtlinea", "FER"),
        ("txtfamilia", "FIJ"), ("txtcateg", "C01"), ("txtfigura", "F03"), ("txtimagen", "tornillo.gif"), ("txtclavepw", "x"),
        ("hidcontrol", "P"), ("txadesc", "Acero, 3/8"), ("chkactivo", "on"), ("T_GPO5", "radimp"), ("ddlunidad", "KG"), ("lstcolor", "V"),
    };

    /// <summary>Agregar, then the insert page that its script opens; returns the new record's id.</summary>
    static string Agregar(Navegador n)
    {
        // lnkagre answers with a confirm script instead of saving, so the insert page is requested
        // next, as a browser would after the user accepts.
        n.Post(Producto.Append(("__EVENTTARGET", "lnkagre")).ToArray());
        Assert.Contains("if(confirm('Agregar Registro?')) location.href ='quarimex_ele_xins.aspx';", n.Html);
        n.Get("quarimex_ele_xins.aspx");
        // The insert page answers with a redirect, and Send keeps Html only on 200, so the form is
        // fetched at Location to read the message.
        Assert.Equal("/src/quarimex_ele_xfrm.aspx", n.Location);
        n.Get(n.Location);
        // The label reads "Registro <id> agregado"; the captured digits are the t_id that the
        // record page takes.
        var m = Regex.Match(n.Texto("lblemp"), @"^Registro (\d+) agregado$");
        Assert.True(m.Success, n.Texto("lblemp"));
        return m.Groups[1].Value;
    }

    /// <summary>Agregar, then the name with markup, as another program may store it (the pages refuse markup).</summary>
    static string AgregarConMarcas(Navegador n)
    {
        string id = Agregar(n);
        // Writes the name straight into registro_valor through the mariadb client, where id is the
        // digits from the message; the list and the record page must then show the markup as text.
        Navegador.Sql("UPDATE `quarimex$2013`.registro_valor SET valor = 'Tornillo <M8>, cabeza plana' WHERE NOMB = 'txtnombre' AND id = " + id);
        return id;
    }

    /// <summary>Eliminar on the record page, then the delete page that its script opens.</summary>
    static void Eliminar(Navegador n, string id)
    {
        // lnkelim answers with a confirm script; requesting the delete page performs the deletion,
        // and its redirect is not followed.
        n.Get("quarimex_ele_xmod.aspx?t_id=" + id);
        n.Evento("lnkelim");
        n.Get("quarimex_ele_xelim.aspx");
    }

    static string Pagina(Navegador n) => n.Texto("lblpag");
    /// <summary>
    /// The row number varies, hence \d+. The key and the name, with &lt; and &gt; as entities, must
    /// follow with the server's space-newline separators.
    /// </summary>
    static string Fila(string id) => "t_id=" + id + "\">\\d+</a></td> \n<td>T01</td> \n<td>Tornillo &lt;M8&gt;, cabeza plana</td>";
    /// <summary>
    /// Yields the record ids in row order; the array is empty when no rows show.
    /// </summary>
    static string[] Ids(Navegador n) => Regex.Matches(n.Html, @"quarimex_ele_xmod\.aspx\?t_id=(\d+)").Select(m => m.Groups[1].Value).ToArray();

    [Fact]
    public void Forma_PresentaLosSeisModelosYLosDoceTiposDeControl()
    {
        var n = Abrir();
        Assert.Contains("<body style=\"font-family:Arial;font-size:small;background-color:#FFFFFF\" onload=\"fn_inicio();\">", n.Html);
        Assert.Equal("Catalogo de ", n.Texto("lbltran"));
        Assert.Equal("(Productos)", n.Texto("lbloper"));
        // the six layouts
        Assert.Contains("<TABLE id=tabla_1 cellpadding=\"2\"> \n<TR> \n<td>Clave :</td>", n.Html);
        Assert.Contains("<table id=tabla_2 cellpadding=\"2\"> \n<tr> \n<td  align='Center'>Alta</td>", n.Html);
        Assert.Contains("<tr><td>Figura :</td>", n.Html);
        Assert.Contains("<td> .- Descripcion</td>", n.Html);
        Assert.Contains("<td> : Logotipo</td></tr>", n.Html);
        Assert.Contains("<TABLE id=tabla_6> \n<TR> \n<td></td>", n.Html);
        // the twelve control types, with the catalog, date, graphic and upload fields
        Assert.Matches("<input type=\"text\" maxlength=\"10\" name=\"txtclave\"[^>]*style=\"border-style:Solid;width:80px;font-weight:bold;font-size:Small;\"", n.Html);
        Assert.Contains("name=\"txtfecha\" id=\"txtfecha\" title=\"Doble clic: calendario\" ondblclick=\"fn_fech(this);\"", n.Html);
        Assert.Contains("ondblclick=\"fn_catalog(2,this);\"", n.Html);
        Assert.Contains("ondblclick=\"fn_graf(1,this);\"", n.Html);
        Assert.Contains("ondblclick=\"fn_upload(this);\"", n.Html);
        Assert.Contains("<input type=\"password\" maxlength=\"20\" name=\"txtclavepw\"", n.Html);
        Assert.Contains("readonly=\"ReadOnly\" name=\"txtcosto\"", n.Html);
        Assert.Contains("<input type=\"hidden\" id=\"hidcontrol\" name=\"hidcontrol\" value=\"P\" />", n.Html);
        Assert.Contains("<textarea cols=\"20\" rows=\"3\" name=\"txadesc\"", n.Html);
        Assert.Contains(">Los campos con doble clic abren su ayuda</span>", n.Html);
        Assert.Contains("<img id=\"imglogo\" title=\"Logotipo\" src=\"../$gf/img_bas.gif\" style=\"border-style:Dotted;\" />", n.Html);
        Assert.Contains("<input id=\"chkactivo\" type=\"checkbox\" name=\"chkactivo\" />", n.Html);
        Assert.Contains("<input id=\"radimp\" type=\"radio\" name=\"T_GPO5\" value=\"radimp\" />", n.Html);
        Assert.Matches("<select name=\"ddlunidad\" id=\"ddlunidad\" style=\"width:120px;\">\\s*<option value=\"PZA\">Pieza</option>", n.Html);
        Assert.Matches("<select name=\"lstcolor\" size=\"4\" id=\"lstcolor\" style=\"width:120px;\">\\s*<option value=\"R\">Rojo</option>", n.Html);
        Assert.Contains("dynsrc=\"../$gf/img_bas.gif\" start=\"mouseover\"", n.Html);
        // the script of a new record and the catalog levels of SG_ncat
        Assert.Contains(" document.getElementById('txtlinea').value = \"FER\"; \n", n.Html);
        Assert.Contains(" document.getElementById('chkactivo').checked = false; \n", n.Html);
        // Two catalog levels, txtlinea and txtfamilia, are what the picker receives as e_xcont and
        // the names joined by [].
        Assert.Contains("function fn_nivcatcont()\n{\n return 2; \n}", n.Html);
        Assert.Contains(" ARR_CATNAM[2] = 'txtfamilia'; \n return ARR_CATNAM[1]+'[]'+ARR_CATNAM[2]; \n", n.Html);
        Assert.Contains(" ARR_CATVAL[1] = document.form1.txtlinea.value; \n", n.Html);
        Assert.Contains("<form name=\"form1\"", n.Html);
        Assert.Contains("<script type=\"text/javascript\" src=\"quarimex_ele_cat.js\">", n.Html);
        // Get replaces Html on a 200, so fetching the script file must come after every check of
        // the form.
        Assert.Contains("function fn_graf(ncat, ctl)", n.Get("quarimex_ele_cat.js"));
    }

    [Fact]
    public void Agregar_GuardaElRegistroConComasYMuestraElMensaje()
    {
        var n = Abrir();
        string id = Agregar(n);
        // The record page gives values back as script assignments, with commas kept and the
        // unchosen radio option set to false.
        n.Get("quarimex_ele_xmod.aspx?t_id=" + id);
        Assert.Contains(" document.getElementById('txtnombre').value = \"Tornillo, cabeza plana\"; \n", n.Html);
        Assert.Contains(" document.getElementById('txtclave').value = \"T01\"; \n", n.Html);
        Assert.Contains(" document.getElementById('txadesc').value = \"Acero, 3/8\"; \n", n.Html);
        Assert.Contains(" document.getElementById('chkactivo').checked = true; \n", n.Html);
        Assert.Contains(" document.getElementById('radnac').checked = false; \n", n.Html);
        Assert.Contains(" document.getElementById('radimp').checked = true; \n", n.Html);
        Assert.Contains(" document.getElementById('lstcolor').value = \"V\"; \n", n.Html);
    }

    [Fact]
    public void Lista_EncabezadoPaginasYRenglonesPorPagina()
    {
        var n = Abrir();
        string id = AgregarConMarcas(n);
        // Image buttons post name.x and name.y; imblist shows the list at ten rows per page unless
        // txtrxp says otherwise.
        n.Imagen("imblist");
        Assert.Contains("<td>Ren</td><td>\nClave</td>\n<td>\nNombre</td>\n<td>\nAlta</td>\n<td>\nCategoria</td>\n<td>\nActivo</td>\n<td>\nUnidad</td>\n</tr>", n.Html);
        Assert.Contains("<td><a href=\"quarimex_ele_xmod.aspx?t_id=1\">1</a></td> \n<td>P001</td> \n<td>Producto 1</td> \n<td>01/01/2013</td> \n<td>C01</td> \n<td>True</td> \n<td>PZA</td>", n.Html);
        Assert.Equal("Pagina 1 de 2", Pagina(n));
        Assert.Equal(Enumerable.Range(1, 10).Select(i => i.ToString()), Ids(n));
        // lnkadel moves forward, lnkatra back, lnkfond to the last page and lnktope to the first.
        n.Evento("lnkadel");
        Assert.Equal("Pagina 2 de 2", Pagina(n));
        Assert.Equal(new[] { "11", "12" }, Ids(n).Take(2));
        n.Evento("lnkatra");
        Assert.Equal("Pagina 1 de 2", Pagina(n));
        n.Evento("lnkfond");
        Assert.Equal("Pagina 2 de 2", Pagina(n));
        n.Evento("lnktope");
        Assert.Equal("Pagina 1 de 2", Pagina(n));
        // With five rows per page the third page is the last and starts at row 11, so the list
        // holds 11 to 15 records and the new one is on this page.
        n.Post(("__EVENTTARGET", "lnkfond"), ("txtrxp", "5"));
        Assert.Equal("Pagina 3 de 3", Pagina(n));
        Assert.Equal("11", Ids(n)[0]);
        Assert.Matches(Fila(id), n.Html);   // a stored value is shown as text
    }

    [Fact]
    public void Lista_NoPasaDeLaPrimeraNiDeLaUltimaPagina()
    {
        var n = Abrir();
        n.Imagen("imblist");
        // lnkatra on the first page stays there, and two lnkadel from the first page stop at the
        // last.
        n.Evento("lnkatra");
        Assert.Equal("Pagina 1 de 2", Pagina(n));
        n.Evento("lnkadel");
        n.Evento("lnkadel");
        Assert.Equal("Pagina 2 de 2", Pagina(n));
        // txtrxp 0 gives one row per page, so the page count equals the record count, which other
        // tests change; only its prefix is checked.
        n.Post(("__EVENTTARGET", "lnktope"), ("txtrxp", "0"));
        Assert.StartsWith("Pagina 1 de 1", Pagina(n));
        Assert.Single(Ids(n));
        n.Post(("__EVENTTARGET", "lnkadel"), ("txtrxp", ""));   // an empty box or text counts as below 1
        Assert.Equal(new[] { "2" }, Ids(n));
        // Text in the box also gives one row per page, and reloading with imblist keeps the
        // current page 2.
        n.Imagen("imblist", ("txtrxp", "x"));
        Assert.Equal(new[] { "2" }, Ids(n));

        n = Abrir("Proveedores");   // a transaction whose records are all deleted
        n.Imagen("imblist");
        foreach (string id in Ids(n)) Eliminar(n, id);
        // Eliminar leaves the browser on the delete flow, so the form is loaded again before
        // listing.
        n.Get("quarimex_ele_xfrm.aspx");
        n.Imagen("imblist");
        Assert.Empty(Ids(n));
        // An empty list still counts as one page, and lnkadel does not go past it.
        n.Evento("lnkadel");
        Assert.Equal("Pagina 1 de 1", Pagina(n));
    }

    [Fact]
    public void Registro_MuestraModificaYEliminaElRegistro()
    {
        var n = Abrir();
        string id = Agregar(n);
        n.Get("quarimex_ele_xmod.aspx?t_id=" + id);
        Assert.Contains("value=\"" + id + "\" readonly=\"ReadOnly\" name=\"txtid\"", n.Html);
        Assert.Contains(" document.getElementById('ddlunidad').value = \"KG\"; \n", n.Html);

        // Posts the same fields with the name changed, as lnkmodi, which answers with a confirm
        // script like lnkagre's.
        n.Post(Producto.Select(c => c.Item1 == "txtnombre" ? (c.Item1, "Tuerca") : c).Append(("__EVENTTARGET", "lnkmodi")).ToArray());
        Assert.Contains("if(confirm('Modificar Registro?')) location.href = 'quarimex_ele_xmodi.aspx';", n.Html);
        n.Get("quarimex_ele_xmodi.aspx");
        n.Get(n.Location);
        Assert.Equal("Registro " + id + " modificado", n.Texto("lblemp"));
        n.Get("quarimex_ele_xmod.aspx?t_id=" + id);
        Assert.Contains(" document.getElementById('txtnombre').value = \"Tuerca\"; \n", n.Html);

        // Html is still the record page fetched above, so lnkelim posts that page's form.
        n.Evento("lnkelim");
        Assert.Contains("if(confirm('Eliminar Registro?')) location.href = 'quarimex_ele_xelim.aspx';", n.Html);
        n.Get("quarimex_ele_xelim.aspx");
        n.Get(n.Location);
        Assert.Equal("Registro " + id + " eliminado", n.Texto("lblemp"));
        n.Get("quarimex_ele_xmod.aspx?t_id=" + id);
        // A deleted id renders no value assignments.
        Assert.DoesNotContain("document.getElementById(", n.Html);

        // A redirect leaves Html unchanged, so both lnkregr and lnkmenu post the record page's
        // form, not the form page.
        n.Evento("lnkregr");
        Assert.Equal("/src/quarimex_ele_xfrm.aspx", n.Location);
        n.Evento("lnkmenu");
        Assert.Equal("/src/quarimex_ele_apltree.aspx", n.Location);
    }

    [Fact]
    public void Registro_ListaDeRegistrosEnLaPaginaDelRegistro()
    {
        var n = Abrir();
        string id = AgregarConMarcas(n);
        n.Get("quarimex_ele_xmod.aspx?t_id=" + id);
        Assert.Contains(" document.getElementById('txtnombre').value = \"Tornillo \\u003cM8>, cabeza plana\"; \n", n.Html);
        n.Imagen("imblist");
        Assert.Equal("Pagina 1 de 2", Pagina(n));
        n.Evento("lnkfond");
        Assert.Equal("Pagina 2 de 2", Pagina(n));
        Assert.Matches(Fila(id), n.Html);
        // The page stays at 2 while one row per page makes the count start with 1, hence
        // StartsWith.
        n.Imagen("imblist", ("txtrxp", "0"));   // one row per page
        Assert.StartsWith("Pagina 2 de 1", Pagina(n));
        Eliminar(n, id);   // the record goes again, so the other lists keep their pages
    }

    [Theory]
    [InlineData("Productos", false, "/src/quarimex_ele_apltree.aspx")]   // SG_tipsal 2: in the frame
    [InlineData("Proveedores", false, "/src/quarimex_ele_reg.htm")]      // 1: full screen
    [InlineData("Productos", true, "/src/quarimex_ele_inifrm.aspx")]     // 0: the tree page was shown again
    public void Inicio_SegunComoSeAbrioLaForma(string nodo, bool arbolOtraVez, string destino)
    {
        var n = Abrir(nodo);
        // Loading the tree page again before the form changes where lnkmenu leads.
        if (arbolOtraVez)
        {
            n.Get("/src/quarimex_ele_tree.aspx");
            n.Get("/src/quarimex_ele_xfrm.aspx");
        }
        n.Evento("lnkmenu");
        Assert.Equal(destino, n.Location);
        // The full-screen page is fetched to check that it closes its window.
        if (destino.EndsWith(".htm")) Assert.Contains("window.close();", n.Get(destino));
    }
}
