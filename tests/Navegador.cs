// Drives the module's pages over HTTP as a browser does: one cookie jar per user, the rendered
// __VIEWSTATE and __EVENTVALIDATION posted back, postback targets and arguments taken from the HTML.
// The module is the one that ./run.sh test serves (ELE_URL).
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Navegador
{
    static readonly Uri Base = new Uri((Environment.GetEnvironmentVariable("ELE_URL") ?? "http://127.0.0.1:8080") + "/");
    readonly HttpClient _http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
    public string Html = "", Location;
    Uri _url = Base;

    /// <summary>Signs in through the sign-in stand-in, which opens the tree page.</summary>
    public static Navegador Entrar(string nusr = "1", string user = "admin")
    {
        var n = new Navegador();
        n.Get("/quarimex_k_inisal.aspx");
        n.Post(("txtnusr", nusr), ("txtuser", user), ("btnentrar", "Entrar"));
        Assert.Equal("/src/quarimex_ele_tree.aspx", n.Location);
        return n;
    }

    public string Get(string url) => Send(new HttpRequestMessage(HttpMethod.Get, new Uri(_url, url)));

    /// <summary>Posts the current page's form: its hidden fields plus the given ones.</summary>
    public string Post(params (string name, string value)[] campos)
    {
        return Send(new HttpRequestMessage(HttpMethod.Post, Accion()) { Content = new FormUrlEncodedContent(Campos(campos)) });
    }

    /// <summary>Posts the current page's form as multipart, with one file.</summary>
    public string PostArchivo(string campo, string nombre, byte[] datos, params (string name, string value)[] campos)
    {
        var form = new MultipartFormDataContent();
        foreach (var c in Campos(campos)) form.Add(new StringContent(c.Value), c.Key);
        form.Add(new ByteArrayContent(datos), campo, nombre);
        return Send(new HttpRequestMessage(HttpMethod.Post, Accion()) { Content = form });
    }

    public string Evento(string target, string arg = "") => Post(("__EVENTTARGET", target), ("__EVENTARGUMENT", arg));
    public string Imagen(string name, params (string name, string value)[] campos) => Post(campos.Concat(new[] { (name + ".x", "3"), (name + ".y", "3") }).ToArray());

    /// <summary>The postback argument of the link whose text is given, for TreeView and Menu.</summary>
    public string Argumento(string control, string texto)
    {
        var m = Regex.Match(Html, "__doPostBack\\(&#39;" + control + "&#39;,&#39;([^&]+)&#39;\\)\"[^>]*>(?:&nbsp; &nbsp; )?" + Regex.Escape(texto) + "<");
        Assert.True(m.Success, control + ": no link " + texto);
        return m.Groups[1].Value;
    }

    /// <summary>The text of the element with the given id.</summary>
    public string Texto(string id) => WebUtility.HtmlDecode(Regex.Match(Html, "id=\"" + id + "\"[^>]*>([^<]*)<").Groups[1].Value);

    /// <summary>The hidden fields of the current page, with the given fields over them.</summary>
    IEnumerable<KeyValuePair<string, string>> Campos((string name, string value)[] campos) =>
        Regex.Matches(Html, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"__\\w+\" value=\"([^\"]*)\"").Select(m => (name: m.Groups[1].Value, value: m.Groups[2].Value))
            .Concat(campos).GroupBy(c => c.name).Select(g => new KeyValuePair<string, string>(g.Key, g.Last().value));

    Uri Accion() => new Uri(_url, WebUtility.HtmlDecode(Regex.Match(Html, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value));

    string Send(HttpRequestMessage req)
    {
        var res = _http.Send(req);
        string body = res.Content.ReadAsStringAsync().Result;
        Location = res.Headers.Location == null ? null : WebUtility.UrlDecode(res.Headers.Location.OriginalString);
        if (res.StatusCode == HttpStatusCode.OK) { Html = body; _url = req.RequestUri; }
        else Assert.True(res.StatusCode == HttpStatusCode.Found, req.RequestUri + ": " + (int)res.StatusCode + "\n" + body);
        return body;
    }

    /// <summary>A value read from the module's MariaDB (ELE_DB_SOCKET), for what no page shows.</summary>
    public static string Sql(string consulta)
    {
        var p = Process.Start(new ProcessStartInfo("mariadb", new[] { "--socket=" + Environment.GetEnvironmentVariable("ELE_DB_SOCKET"), "-uroot", "-N", "-B", "-e", consulta }) { RedirectStandardOutput = true });
        string s = p.StandardOutput.ReadToEnd(); p.WaitForExit();
        return s.Trim();
    }
}
