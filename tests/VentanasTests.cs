// The pop-ups that the catalog form opens on a double-click: catalog picker, date picker, upload.
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Exercises the pop-ups that the form's double-click handlers open, each requested directly after
/// signing in. The catalog picker takes the target field, the catalog number and the form's level
/// count, names and values (joined by "[]") from the query string. It narrows keys by those levels,
/// pages them by txtrxp, searches by txtbusc and writes the chosen key into the opener's field. The
/// date picker's postback argument is a day count, converted in the test to the dd/MM/yyyy text
/// expected on the page. Uploads land under Graficos, a repeated name gets a "1_" prefix, and a
/// .txt file is not kept.
/// </summary>
public class VentanasTests
{
    static string[] Claves(Navegador n) => Regex.Matches(n.Html, "<option (?:selected=\"selected\" )?value=\"(\\w+)\"").Select(m => m.Groups[1].Value).ToArray();
    static string[] Figuras(int desde, int hasta) => Enumerable.Range(desde, hasta - desde + 1).Select(i => "F" + i.ToString("00")).ToArray();

    [Fact]
    public void Catalogo_ListaBuscaPaginaYDevuelveLaClave()
    {
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_grf.aspx?e_napl=txtfigura&e_ncat=1&e_xcont=2&e_xnam=txtlinea%5B%5Dtxtfamilia&e_xval=FER%5B%5DFIJ");
        Assert.Contains("<title>\r\n\tCatalogo .- Figuras\n</title>", n.Html);
        Assert.Equal(Figuras(1, 10), Claves(n));
        Assert.Equal("Pagina 1 de 2", n.Texto("lbltem"));
        Assert.Contains("<img id=\"imgcat\" src=\"../$gf/img_bas.gif\" />", n.Html);
        Assert.Contains(" window.opener.form1[\"txtfigura\"].value=e_val;\n", n.Html);
        Assert.Contains("ondblclick=\"fn_cata(document.form1.liscata.value);\"", n.Html);
        Assert.Contains("<form name=\"form1\"", n.Html);

        n.Imagen("imbadel", ("txtrxp", "10"));
        Assert.Equal(Figuras(11, 14), Claves(n));
        Assert.Equal("Pagina 2 de 2", n.Texto("lbltem"));
        n.Imagen("imbatra", ("txtrxp", "10"));
        Assert.Equal("Pagina 1 de 2", n.Texto("lbltem"));
        n.Imagen("imbfondo", ("txtrxp", "10"));
        Assert.Equal(Figuras(11, 14), Claves(n));
        n.Imagen("imbtope", ("txtrxp", "10"));
        Assert.Equal(Figuras(1, 10), Claves(n));

        n.Imagen("imgbusc", ("txtrxp", "10"), ("txtbusc", "Figura 1"));
        Assert.Equal(new[] { "F01", "F10", "F11", "F12", "F13", "F14" }, Claves(n));
        Assert.Equal("Pagina 1 de 1", n.Texto("lbltem"));

        n.Post(("__EVENTTARGET", "liscata"), ("liscata", "F12"), ("txtrxp", "10"), ("txtbusc", "Figura 1"));
        Assert.Equal("Clave : F12", n.Texto("lbltit"));
        Assert.Contains("<img id=\"imgcat\" src=\"../$gf/1/fig_F12.gif\" />", n.Html);
        Assert.StartsWith("GIF89a", n.Get("/$gf/1/fig_F12.gif"));
    }

    [Fact]
    public void Catalogo_NoPasaDeLaPrimeraNiDeLaUltimaPagina()
    {
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_grf.aspx?e_napl=txtfigura&e_ncat=1");
        n.Imagen("imbatra", ("txtrxp", "10"));
        Assert.Equal("Pagina 1 de 2", n.Texto("lbltem"));
        n.Imagen("imbadel", ("txtrxp", "10"));
        n.Imagen("imbadel", ("txtrxp", "10"));
        Assert.Equal("Pagina 2 de 2", n.Texto("lbltem"));
        Assert.Equal(Figuras(11, 14), Claves(n));
    }

    [Fact]
    public void Catalogo_FiltraPorLosNivelesDeLaForma()
    {
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_grf.aspx?e_napl=txtcateg&e_ncat=2&e_xcont=2&e_xnam=txtlinea%5B%5Dtxtfamilia&e_xval=FER%5B%5DFIJ");
        Assert.Equal(new[] { "C01", "C02" }, Claves(n));
        n.Get("/src/quarimex_ele_grf.aspx?e_napl=txtcateg&e_ncat=2&e_xcont=1&e_xnam=txtlinea&e_xval=ACA");
        Assert.Equal(new[] { "C04", "C05" }, Claves(n));
        n.Get("/src/quarimex_ele_grf.aspx?e_napl=txtcateg&e_ncat=2&e_xcont=0&e_xnam=0&e_xval=0");
        Assert.Equal(5, Claves(n).Length);
    }

    [Fact]
    public void Catalogo_SinParametrosUsaSusValoresPorOmision()
    {
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_grf.aspx");
        Assert.Contains(" window.opener.form1[\"X\"].value=e_val;\n", n.Html);
        Assert.Contains("<title>\r\n\tCatalogo .- \n</title>", n.Html);
        Assert.Empty(Claves(n));
        Assert.Equal("Pagina 1 de 1", n.Texto("lbltem"));
    }

    [Theory]
    [InlineData("?e_napl=txtfecha", "txtfecha")]
    [InlineData("", "XXX")]
    public void Fecha_ElDiaElegidoVaAlCampoDeLaForma(string consulta, string campo)
    {
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_fech.aspx" + consulta);
        Assert.Equal("01/01/0001", n.Texto("Label1"));
        Assert.DoesNotContain("fn_funfech() {", n.Html);
        var dia = Regex.Match(n.Html, "__doPostBack\\('Calfech','(\\d+)'\\)\" style=\"color:Black\">15<");
        n.Evento("Calfech", dia.Groups[1].Value);
        string fecha = new DateTime(2000, 1, 1).AddDays(int.Parse(dia.Groups[1].Value)).ToString("dd/MM/yyyy");
        Assert.Equal(fecha, n.Texto("Label1"));
        Assert.Contains(" window.opener.form1[\"" + campo + "\"].value=\"" + fecha + "\";\n", n.Html);
        Assert.Contains("<div ondblclick=\"fn_funfech();\">", n.Html);
    }

    [Fact]
    public void Carga_ElArchivoQuedaEnGraficosYSeMuestra()
    {
        var n = Navegador.Entrar();
        n.Get("/src/quarimex_ele_upload.aspx?e_napl=txtimagen");
        Assert.Contains("<img src=\"../Graficos/cargarsuimagen.gif\" id=\"img_base\"", n.Html);
        Assert.Contains(" window.opener.form1[\"txtimagen\"].value=X_GRAF;\n", n.Html);
        Assert.Contains("onclick=\"fn_funupload(document.form1.txtgraf.value);\"", n.Html);
        string nombre = "prueba_" + Guid.NewGuid().ToString("N") + ".gif";
        byte[] datos = System.Text.Encoding.ASCII.GetBytes("GIF89a prueba de carga");
        n.PostArchivo("fup_logo", nombre, datos, ("__EVENTTARGET", "lnkfunl"), ("txtgraf", ""));
        Assert.Contains("<img src=\"../Graficos/" + nombre + "\" id=\"img_base\"", n.Html);
        Assert.Contains("value=\"" + nombre + "\" name=\"txtgraf\"", n.Html);
        Assert.Equal("GIF89a prueba de carga", n.Get("/Graficos/" + nombre));

        // a file of a name already there is kept beside it; a file that is no image is not kept
        n.Get("/src/quarimex_ele_upload.aspx?e_napl=txtimagen");
        n.PostArchivo("fup_logo", nombre, System.Text.Encoding.ASCII.GetBytes("GIF89a otra"), ("__EVENTTARGET", "lnkfunl"), ("txtgraf", ""));
        Assert.Contains("value=\"1_" + nombre + "\" name=\"txtgraf\"", n.Html);
        string texto = Path.ChangeExtension(nombre, ".txt");
        n.PostArchivo("fup_logo", texto, datos, ("__EVENTTARGET", "lnkfunl"), ("txtgraf", ""));
        Assert.DoesNotContain(texto, n.Html);
        Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("ELE_DB_SOCKET"))!, "..", "Graficos", texto)));
        Assert.Equal("GIF89a otra", n.Get("/Graficos/1_" + nombre));
        Assert.Equal("GIF89a prueba de carga", n.Get("/Graficos/" + nombre));
    }
}
