// Stand-in for the management server's REST API (IEM in the code). The real server commands other
// machines and is not rebuilt here: this plain replacement serves, over HTTPS on a loopback port,
// the REST endpoints that Sync and REST call, keeps dashboard variables, custom sites,
// fixlets, tasks, analyses and site files in memory for the life of the process, and asks for
// Basic credentials. Replies are BES or BESAPI documents carrying xsi:noNamespaceSchemaLocation.
//
// Usage: IemServer <port> <user> <password> <certificate.pfx>
using System.Net;
using System.Text;
using System.Xml.Linq;

var port = int.Parse(args[0]);
var user = args[1];
var password = args[2];
var pfx = args[3];

var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
builder.WebHost.ConfigureKestrel(k => k.ListenLocalhost(port, o => o.UseHttps(pfx, "")));
var app = builder.Build();

// Every variable, site, item and file lives only in this object and is lost when the process
// exits. The real server keeps them across restarts.
var state = new State();
const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";

// Basic authentication: a missing or wrong pair gets a 401 with a challenge, so that WebClient,
// which sends its credentials only after one, can answer it.
app.Use(async (context, next) =>
{
    var header = context.Request.Headers.Authorization.ToString();
    var expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
    if (header != expected)
    {
        context.Response.StatusCode = 401;
        context.Response.Headers.WWWAuthenticate = "Basic realm=\"IEM\"";
        await context.Response.WriteAsync("Login failed: missing or wrong user name or password.");
        return;
    }
    await next();
});

string Base(HttpRequest r) => r.Scheme + "://" + r.Host + "/api";
string Esc(string s) => Uri.EscapeDataString(s);

IResult Doc(string root, IEnumerable<XElement> items) =>
    Results.Text("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<" + root + " xmlns:xsi=\"" + Xsi
        + "\" xsi:noNamespaceSchemaLocation=\"" + root + ".xsd\">"
        + string.Concat(items.Select(i => i.ToString(SaveOptions.DisableFormatting))) + "</" + root + ">",
        "application/xml", Encoding.UTF8);

IResult Error(int status, string text) => Results.Text(text, "text/plain", Encoding.UTF8, status);

// The BES or BESAPI document of a request body; null when the body is not one.
async Task<XElement> ReadDoc(HttpRequest r)
{
    try { return XElement.Parse(await new StreamReader(r.Body).ReadToEndAsync()); }
    catch (System.Xml.XmlException) { return null; }
}

// The Site (or CustomSite) of a BES document, and its fixlets, tasks and analyses.
XElement SiteOf(XElement doc) => doc?.Elements().FirstOrDefault(e => e.Name == "Site" || e.Name == "CustomSite");
List<XElement> ContentOf(XElement doc) => doc?.Elements().Where(e => e.Name == "Fixlet" || e.Name == "Task" || e.Name == "Analysis").ToList() ?? new List<XElement>();

XElement Entry(HttpRequest r, Content c)
{
    var kind = c.Kind.ToLowerInvariant();
    return new XElement(c.Kind,
        new XAttribute("Resource", Base(r) + "/" + kind + "/custom/" + Esc(c.Site) + "/" + c.Id),
        new XAttribute("LastModified", c.LastModified.ToString("r")),
        new XElement("Name", (string)c.Body.Element("Title")),
        new XElement("ID", c.Id));
}

XElement SiteEntry(HttpRequest r, string name) =>
    new XElement("CustomSite", new XAttribute("Resource", Base(r) + "/site/custom/" + Esc(name)), new XElement("Name", name));

XElement FileEntry(HttpRequest r, SiteFile f) =>
    new XElement("SiteFile",
        new XAttribute("Resource", Base(r) + "/site/custom/" + Esc(f.Site) + "/file/" + f.Id),
        new XAttribute("LastModified", f.LastModified.ToString("r")),
        new XElement("Name", f.Name), new XElement("ID", f.Id), new XElement("LastModified", f.LastModified.ToString("r")),
        new XElement("FileSize", f.Data.Length));

XElement VariableEntry(HttpRequest r, Variable v) =>
    new XElement("DashboardData",
        new XAttribute("Resource", Base(r) + "/dashboardvariable/" + Esc(v.Dashboard) + "/" + Esc(v.Name)),
        new XElement("Dashboard", v.Dashboard), new XElement("Name", v.Name),
        new XElement("IsPrivate", v.IsPrivate ? "true" : "false"), new XElement("User", v.User), new XElement("Value", v.Value));

// --- dashboard variables ---------------------------------------------------------------------
// A dashboard is known once a site holds its file or it keeps a variable; an unknown one is
// answered with 404, as the server does for a dashboard that was never installed.
app.MapGet("/api/dashboardvariables/{dashboard}", (HttpRequest r, string dashboard) =>
{
    lock (state)
    {
        var vars = state.Variables.Where(v => v.Dashboard == dashboard).ToList();
        if (vars.Count == 0 && !state.Files.Any(f => f.Name == dashboard))
            return Error(404, "Dashboard not found: " + dashboard);
        return Doc("BESAPI", vars.Select(v => VariableEntry(r, v)));
    }
});

IResult SaveVariable(HttpRequest r, string dashboard, string name, XElement doc)
{
    var data = doc?.Element("DashboardData");
    if (data == null) return Error(400, "Expected a BESAPI document with a DashboardData element.");
    // The document names the variable; the name in the path is only a fallback.
    name = (string)data.Element("Name") ?? name;
    if (string.IsNullOrEmpty(name)) return Error(400, "DashboardData has no Name.");
    lock (state)
    {
        state.Variables.RemoveAll(v => v.Dashboard == dashboard && v.Name == name);
        var v = new Variable
        {
            Dashboard = dashboard, Name = name, Value = (string)data.Element("Value") ?? "",
            User = (string)data.Element("User") ?? "", IsPrivate = (string)data.Element("IsPrivate") == "true",
        };
        state.Variables.Add(v);
        return Doc("BESAPI", new[] { VariableEntry(r, v) });
    }
}

app.MapPost("/api/dashboardvariables/{dashboard}", async (HttpRequest r, string dashboard) => SaveVariable(r, dashboard, null, await ReadDoc(r)));
// Replaces one variable.
app.MapPost("/api/dashboardvariable/{dashboard}/{name}", async (HttpRequest r, string dashboard, string name) => SaveVariable(r, dashboard, name, await ReadDoc(r)));

// --- sites -----------------------------------------------------------------------------------
app.MapGet("/api/sites", (HttpRequest r) =>
{
    lock (state) return Doc("BESAPI", state.Sites.Keys.Select(n => SiteEntry(r, n)));
});

app.MapPost("/api/sites", async (HttpRequest r) =>
{
    var site = SiteOf(await ReadDoc(r));
    var name = (string)site?.Element("Name");
    if (string.IsNullOrWhiteSpace(name)) return Error(400, "Expected a BES document with a Site holding a Name.");
    lock (state)
    {
        if (state.Sites.ContainsKey(name)) return Error(400, "A site named " + name + " already exists.");
        site.Name = "CustomSite";
        site.SetAttributeValue("LastModified", DateTime.UtcNow.ToString("r"));
        state.Sites[name] = site;
        return Doc("BESAPI", new[] { SiteEntry(r, name) });
    }
});

app.MapGet("/api/site/custom/{site}", (string site) =>
{
    lock (state)
        return state.Sites.TryGetValue(site, out var body) ? Doc("BES", new[] { body }) : Error(404, "Site not found: " + site);
});

app.MapPut("/api/site/custom/{site}", async (HttpRequest r, string site) =>
{
    var body = SiteOf(await ReadDoc(r));
    if (body == null) return Error(400, "Expected a BES document with a Site.");
    lock (state)
    {
        if (!state.Sites.ContainsKey(site)) return Error(404, "Site not found: " + site);
        body.Name = "CustomSite";
        body.SetElementValue("Name", site);
        body.SetAttributeValue("LastModified", DateTime.UtcNow.ToString("r"));
        state.Sites[site] = body;
        return Doc("BESAPI", new[] { SiteEntry(r, site) });
    }
});

// --- fixlets, tasks and analyses -------------------------------------------------------------
string KindOf(string plural) => plural switch { "fixlets" => "Fixlet", "tasks" => "Task", "analyses" => "Analysis", _ => null };

app.MapGet("/api/{plural}/custom/{site}", (HttpRequest r, string plural, string site) =>
{
    lock (state)
    {
        if (!state.Sites.ContainsKey(site)) return Error(404, "Site not found: " + site);
        // Action and computer-group lists always come back empty here, whatever the site holds.
        // The real server lists the actions and groups that exist.
        if (plural == "actions" || plural == "computergroups") return Doc("BESAPI", Array.Empty<XElement>());
        var kind = KindOf(plural);
        if (kind == null) return Error(404, "Unknown resource: " + plural);
        return Doc("BESAPI", state.Contents.Where(c => c.Site == site && c.Kind == kind).Select(c => Entry(r, c)));
    }
});

app.MapPost("/api/{plural}/custom/{site}", async (HttpRequest r, string plural, string site) =>
{
    if (KindOf(plural) == null) return Error(404, "Unknown resource: " + plural);
    var items = ContentOf(await ReadDoc(r));
    if (items.Count == 0) return Error(400, "Expected a BES document with a Fixlet, Task or Analysis.");
    if (items.Any(e => string.IsNullOrWhiteSpace((string)e.Element("Title")))) return Error(400, "A Title is required.");
    lock (state)
    {
        if (!state.Sites.ContainsKey(site)) return Error(404, "Site not found: " + site);
        var created = items.Select(e => new Content { Id = ++state.LastId, Site = site, Kind = e.Name.LocalName, Body = e }).ToList();
        created.ForEach(Stamp);
        state.Contents.AddRange(created);
        return Doc("BESAPI", created.Select(c => Entry(r, c)));
    }
});

// As the server does, stored content carries its own modification time as a MIME field.
void Stamp(Content c)
{
    c.LastModified = DateTime.UtcNow;
    c.Body.Elements("MIMEField").Where(m => (string)m.Element("Name") == "x-fixlet-modification-time").Remove();
    c.Body.Add(new XElement("MIMEField", new XElement("Name", "x-fixlet-modification-time"), new XElement("Value", c.LastModified.ToString("r"))));
}

// One id space for fixlets and tasks: /api/fixlet/... addresses either.
Content Find(string kind, string site, int id) =>
    state.Contents.FirstOrDefault(c => c.Site == site && c.Id == id && (c.Kind.ToLowerInvariant() == kind || (kind == "fixlet" && c.Kind == "Task")));

app.MapGet("/api/{kind}/custom/{site}/{id:int}", (string kind, string site, int id) =>
{
    lock (state)
    {
        var c = Find(kind, site, id);
        return c == null ? Error(404, kind + " not found: " + site + "/" + id) : Doc("BES", new[] { c.Body });
    }
});

app.MapPut("/api/{kind}/custom/{site}/{id:int}", async (HttpRequest r, string kind, string site, int id) =>
{
    var body = ContentOf(await ReadDoc(r)).FirstOrDefault();
    if (body == null) return Error(400, "Expected a BES document with a Fixlet, Task or Analysis.");
    if (string.IsNullOrWhiteSpace((string)body.Element("Title"))) return Error(400, "A Title is required.");
    lock (state)
    {
        var c = Find(kind, site, id);
        if (c == null) return Error(404, kind + " not found: " + site + "/" + id);
        c.Body = body;
        c.Kind = body.Name.LocalName;
        Stamp(c);
        return Doc("BESAPI", new[] { Entry(r, c) });
    }
});

app.MapDelete("/api/{kind}/custom/{site}/{id:int}", (string kind, string site, int id) =>
{
    lock (state)
    {
        var c = Find(kind, site, id);
        if (c == null) return Error(404, kind + " not found: " + site + "/" + id);
        state.Contents.Remove(c);
        return Results.Text("", "text/plain");
    }
});

// --- site files ------------------------------------------------------------------------------
app.MapGet("/api/site/custom/{site}/files", (HttpRequest r, string site) =>
{
    lock (state)
    {
        if (!state.Sites.ContainsKey(site)) return Error(404, "Site not found: " + site);
        return Doc("BESAPI", state.Files.Where(f => f.Site == site).Select(f => FileEntry(r, f)));
    }
});

// The multipart upload of WebClient.UploadFile; a file of the same name is replaced.
app.MapPost("/api/site/custom/{site}/files", async (HttpRequest r, string site) =>
{
    if (!r.HasFormContentType) return Error(400, "Expected a multipart file upload.");
    var upload = (await r.ReadFormAsync()).Files.FirstOrDefault();
    if (upload == null) return Error(400, "Expected a multipart file upload.");
    using var data = new MemoryStream();
    await upload.CopyToAsync(data);
    lock (state)
    {
        if (!state.Sites.ContainsKey(site)) return Error(404, "Site not found: " + site);
        var name = Path.GetFileName(upload.FileName.Replace('\\', '/'));
        state.Files.RemoveAll(f => f.Site == site && f.Name == name);
        var file = new SiteFile { Id = ++state.LastId, Site = site, Name = name, Data = data.ToArray(), LastModified = DateTime.UtcNow };
        state.Files.Add(file);
        return Doc("BESAPI", new[] { FileEntry(r, file) });
    }
});

app.MapDelete("/api/site/custom/{site}/file/{id:int}", (string site, int id) =>
{
    lock (state)
        return state.Files.RemoveAll(f => f.Site == site && f.Id == id) > 0
            ? Results.Text("", "text/plain")
            : Error(404, "File not found: " + site + "/" + id);
});

app.MapFallback((HttpRequest r) => Error(404, "Unknown resource: " + r.Method + " " + r.Path));

app.Run();

class State
{
    public int LastId;
    public List<Variable> Variables = new();
    public Dictionary<string, XElement> Sites = new();
    public List<Content> Contents = new();
    public List<SiteFile> Files = new();
}

class Variable { public string Dashboard, Name, Value, User; public bool IsPrivate; }

class Content { public int Id; public string Site, Kind; public XElement Body; public DateTime LastModified; }

class SiteFile { public int Id; public string Site, Name; public byte[] Data; public DateTime LastModified; }
