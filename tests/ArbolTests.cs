// The module's main page: the user's tree, the module menu, Salida, and the start and panel pages.
using System.Text.RegularExpressions;
using Xunit;

public class ArbolTests
{
    /// <summary>
    /// The login with no arguments must show admin in lbluser; Modulos is expected as argument 0 of
    /// men_rec, and the frame must start on the panel page quarimex_ele_apltree.aspx.
    /// </summary>
    [Fact]
    public void Arbol_MuestraLosNodosElNombreYElMenuDelUsuario()
    {
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_tree.aspx");
        foreach (var nodo in new[] { "Catalogos", "Productos", "Proveedores", "Consultas" }) n.Argumento("tre_menu", nodo);
        Assert.Equal("admin", n.Texto("lbluser"));
        Assert.Contains("title=\"Usuario de Quarimex\"", n.Html);
        Assert.Equal("0", n.Argumento("men_rec", "Modulos"));
        n.Argumento("men_rec", "Administracion");
        n.Argumento("men_rec", "Salida");
        Assert.Contains("<iframe name=\"apli\" id=\"apli\" src=\"quarimex_ele_apltree.aspx\"", n.Html);
        Assert.Contains("<body style=\"margin:0;font-family:Arial;background-color:#F4F6F8\">", n.Html);
    }

    /// <summary>
    /// User 2, logged in as consulta, reaches Productos, but Proveedores, Consultas and the
    /// Administracion module must not appear anywhere in the page.
    /// </summary>
    [Fact]
    public void Arbol_OtroUsuarioVeOtroArbol()
    {
        var n = Navegador.Entrar("2", "consulta");
        n.Get("/src/quarimex_ele_tree.aspx");
        n.Argumento("tre_menu", "Productos");
        Assert.DoesNotContain(">Proveedores<", n.Html);
        Assert.DoesNotContain(">Consultas<", n.Html);
        Assert.DoesNotContain("Administracion", n.Html);
        Assert.Equal("consulta", n.Texto("lbluser"));
    }

    /// <summary>
    /// Productos loads the form into the apli frame with no pop-up, while Proveedores opens the
    /// same form in a full-screen window named Elementos-M1 and puts the panel back in the frame;
    /// selecting Productos and then Catalogos also ends with the panel in the frame.
    /// </summary>
    [Fact]
    public void Nodo_AbreLaFormaEnElMarcoEnPantallaCompletaOElPanel()
    {
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_tree.aspx");
        n.Evento("tre_menu", n.Argumento("tre_menu", "Productos"));
        Assert.Contains("<iframe name=\"apli\" id=\"apli\" src=\"quarimex_ele_xfrm.aspx\"", n.Html);
        Assert.DoesNotContain("window.open", n.Html);

        n.Evento("tre_menu", n.Argumento("tre_menu", "Proveedores"));
        Assert.Contains("repwindow=window.open('quarimex_ele_xfrm.aspx','Elementos-M1','fullscreen=yes,scrollbars=yes');", n.Html);
        Assert.Contains("src=\"quarimex_ele_apltree.aspx\"", n.Html);

        n.Evento("tre_menu", n.Argumento("tre_menu", "Productos"));
        n.Evento("tre_menu", n.Argumento("tre_menu", "Catalogos"));
        Assert.Contains("src=\"quarimex_ele_apltree.aspx\"", n.Html);
    }

    /// <summary>
    /// Choosing another module from men_rec redirects to that module's tree page in its own folder.
    /// </summary>
    [Fact]
    public void MenuDeModulos_LlevaAlArbolDelOtroModulo()
    {
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_tree.aspx");
        n.Evento("men_rec", n.Argumento("men_rec", "Administracion"));
        Assert.Equal("/a$$/quarimex_adm_tree.aspx", n.Location);
    }

    /// <summary>
    /// The open session count for user 1 is checked before logging in and again after Salida, which
    /// must set fin on that session row; user 2 leaves through the lnk_salida button instead of the
    /// menu with the same result.
    /// </summary>
    [Fact]
    public void Salida_CierraLaSesionDelUsuarioLaVaciaYVuelveALaEntrada()
    {
        Assert.Equal("1", Navegador.Sql("SELECT COUNT(*) FROM `quarimex$2013`.sesion WHERE nusr = 1 AND fin IS NULL"));
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_tree.aspx");
        n.Evento("men_rec", n.Argumento("men_rec", "Salida"));
        Assert.Equal("/quarimex_k_inisal.aspx", n.Location);
        Assert.Equal("0", Navegador.Sql("SELECT COUNT(*) FROM `quarimex$2013`.sesion WHERE nusr = 1 AND fin IS NULL"));
        // After leaving, the start page's lnkman1 still redirects to /d$$/.
        n.Get("/src/quarimex_ele_inifrm.aspx");
        n.Evento("lnkman1");
        Assert.Equal("/d$$/", n.Location);

        var otro = Navegador.Entrar("2", "consulta");
        otro.Get("/src/quarimex_ele_tree.aspx");
        otro.Evento("lnk_salida");
        Assert.Equal("/quarimex_k_inisal.aspx", otro.Location);
        Assert.Equal("0", Navegador.Sql("SELECT COUNT(*) FROM `quarimex$2013`.sesion WHERE nusr = 2 AND fin IS NULL"));
    }

    /// <summary>
    /// The start page shows the system and module names, and lnkdflu must redirect to a file whose
    /// content begins with the PDF signature.
    /// </summary>
    [Fact]
    public void Inicio_MuestraSistemaModuloYAbreLosDocumentos()
    {
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_inifrm.aspx");
        Assert.Equal("Quarimex - Sistema Integral de Administracion", n.Texto("lblsistem"));
        Assert.Equal("Elementos", n.Texto("lblrecon"));
        Assert.Contains("<body style=\"font-family:Arial;background-color:#FFFFFF\">", n.Html);
        n.Evento("lnkdflu");
        Assert.Equal("/d$$/ele_diagrama_flujo.pdf", n.Location);
        Assert.StartsWith("%PDF", n.Get(n.Location));
    }

    /// <summary>
    /// The panel page must carry the same body style as the start page and link back to
    /// quarimex_ele_inifrm.aspx.
    /// </summary>
    [Fact]
    public void Panel_TomaSuCuerpoDeLaBase()
    {
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_apltree.aspx");
        Assert.Contains("<body style=\"font-family:Arial;background-color:#FFFFFF\">", n.Html);
        Assert.Contains("href=\"quarimex_ele_inifrm.aspx\"", n.Html);
    }

    /// <summary>
    /// Both the about and the help page return to the start page through the imbinicio image
    /// button.
    /// </summary>
    [Theory]
    [InlineData("/src/quarimex_ele_acer.aspx")]
    [InlineData("/src/quarimex_ele_hmen.aspx")]
    public void AcercaYAyuda_VuelvenAlInicio(string pagina)
    {
        var n = Navegador.Entrar();
        n.Get(pagina);
        n.Imagen("imbinicio");
        Assert.Equal("/src/quarimex_ele_inifrm.aspx", n.Location);
    }

    /// <summary>
    /// On e_dallefen.aspx the dynamic buttons Boton1 and Boton2 and the fixed lnk_wellenor,
    /// LinkButton1 and Button1 each write their own text into Label1.
    /// </summary>
    [Fact]
    public void Botones_CadaBotonDinamicoYFijoEscribeSuEtiqueta()
    {
        var n = Navegador.Entrar();
        n.Get("/src/e_dallefen.aspx");
        Assert.Contains("background:url(../$mu/ZB_barra19.gif);", n.Html);
        n.Evento("Boton1");
        Assert.Equal("Estoy en el X0_botones Boton1", n.Texto("Label1"));
        n.Evento("Boton2");
        Assert.Equal("Estoy en el X0_botones2 Boton2", n.Texto("Label1"));
        n.Evento("lnk_wellenor");
        Assert.Equal("boton wellenor: lnk_wellenor", n.Texto("Label1"));
        n.Evento("LinkButton1");
        Assert.Equal("LinkButton1_Click", n.Texto("Label1"));
        // Button1 is a plain submit button, so it is posted by its name and value instead of being
        // raised as a postback event.
        n.Post(("Button1", "Button"));
        Assert.Equal("Button1_Click", n.Texto("Label1"));
        // Boton1 must be rendered inside a bordered table with its tooltip and with black text at
        // Medium font size.
        Assert.Matches(new Regex("<table border='1'><tr><td><a id=\"Boton1\" title=\"Ordenar por Aceptar Wellenor\"[^>]*style=\"color:Black;font-size:Medium;\""), n.Html);
    }
}
