// Stand-in for the content catalogue (BFME in the code), a web service that can't be had here. It
// serves, over plain HTTP on localhost, the site list that Sites.cs downloads (/sitesDownload) and
// each dashboard as a zip archive, built from a folder of sites, and checks the Basic user and
// password it is given.
//
// Usage: Catalogue <port> <user> <password> <folder>
//
// The folder holds one sub-folder per site:
//   site.conf                 lines "description=<text>" and "private=true|false"
//   *.bes                     BES documents; their elements (Fixlet, Task, Analysis and the like)
//                             are served as they are (with their bigfixme-* MIME fields)
//   dashboards/<id>/          one dashboard, named for its numeric id: dashboard.conf with
//                             "title=<title>" and, for a new version, "replaces=<id>,<id>", beside
//                             its files; a folder that holds a .zip archive is served as that archive
using System.IO.Compression;
using System.Text;
using System.Xml.Linq;

var port = int.Parse(args[0]);
var user = args[1];
var password = args[2];
var folder = args[3];

var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(k => k.ListenLocalhost(port));
var app = builder.Build();

app.Use(async (context, next) =>
{
    var expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
    if (context.Request.Headers.Authorization.ToString() != expected)
    {
        context.Response.StatusCode = 401;
        context.Response.Headers.WWWAuthenticate = "Basic realm=\"catalogue\"";
        await context.Response.WriteAsync("Invalid user name or password.");
        return;
    }
    await next();
});

Dictionary<string, string> Conf(string path) =>
    File.Exists(path)
        ? File.ReadAllLines(path).Where(l => l.Contains('=')).ToDictionary(l => l[..l.IndexOf('=')].Trim(), l => l[(l.IndexOf('=') + 1)..].Trim())
        : new Dictionary<string, string>();

string Get(Dictionary<string, string> conf, string key) => conf.TryGetValue(key, out var v) ? v : "";

IEnumerable<string> DashboardFiles(string dir) => Directory.GetFiles(dir).Where(f => Path.GetFileName(f) != "dashboard.conf").OrderBy(f => f);

app.MapGet("/sitesDownload", (HttpRequest r) =>
{
    var sites = new XElement("Sites");
    foreach (var dir in Directory.GetDirectories(folder).OrderBy(d => d))
    {
        var name = Path.GetFileName(dir);
        var conf = Conf(Path.Combine(dir, "site.conf"));
        var bes = new XElement("BES");
        foreach (var file in Directory.GetFiles(dir, "*.bes").OrderBy(f => f))
            bes.Add(XElement.Load(file).Elements());
        var besapi = new XElement("BESAPI");
        var dashboards = Path.Combine(dir, "dashboards");
        if (Directory.Exists(dashboards))
        {
            foreach (var dash in Directory.GetDirectories(dashboards).OrderBy(d => d))
            {
                var id = Path.GetFileName(dash);
                var dashConf = Conf(Path.Combine(dash, "dashboard.conf"));
                var chain = Get(dashConf, "replaces");
                var modified = DashboardFiles(dash).Select(File.GetLastWriteTimeUtc).DefaultIfEmpty(DateTime.UnixEpoch).Max();
                besapi.Add(new XElement("SiteFile",
                    new XAttribute("Resource", "http://localhost:" + port + "/api/site/" + Uri.EscapeDataString(name) + "/dashboard/" + id),
                    new XAttribute("LastModified", modified.ToString("r")),
                    new XElement("Name", "__FILE_NAME__:" + id + ".zip__TITLE__:" + Get(dashConf, "title") + (chain == "" ? "" : "__VersionChain__:" + chain))));
            }
        }
        sites.Add(new XElement("Site", new XAttribute("name", name), new XAttribute("description", Get(conf, "description")),
            new XAttribute("privatesite", Get(conf, "private") == "true" ? "true" : "false"), bes, besapi));
    }
    return Results.Text("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + sites.ToString(SaveOptions.DisableFormatting), "application/xml", Encoding.UTF8);
});

app.MapGet("/site/{site}/dashboard/{id}", (string site, string id) =>
{
    var dir = Path.Combine(folder, site, "dashboards", id);
    if (site.Contains("..") || id.Contains("..") || !Directory.Exists(dir))
        return Results.Text("Dashboard not found: " + site + "/" + id, "text/plain", Encoding.UTF8, 404);
    var archive = Directory.GetFiles(dir, "*.zip").FirstOrDefault();
    if (archive != null)
        return Results.Bytes(File.ReadAllBytes(archive), "application/zip");
    using var data = new MemoryStream();
    using (var zip = new ZipArchive(data, ZipArchiveMode.Create, true))
        foreach (var file in DashboardFiles(dir))
            zip.CreateEntryFromFile(file, Path.GetFileName(file));
    return Results.Bytes(data.ToArray(), "application/zip");
});

app.MapFallback((HttpRequest r) => Results.Text("Unknown resource: " + r.Path, "text/plain", Encoding.UTF8, 404));

app.Run();
