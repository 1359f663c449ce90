/*
 * Runs the sync plugin end to end against two local servers: the catalogue server built on the
 * folder in `catalogue`, and the REST server behind `server`. Each test does the same steps in
 * order. It writes catalogue files, maps "Catalogue Site" to `ServerSite` with `Map`, and runs the
 * plugin through `Sync`. It then checks the server's REST lists and its dashboard variables. The
 * constructor runs the plugin once, then waits a second, then calls `Variables.SetCatalogue`.
 * `Dispose` stops both servers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ionic.Zip;
using REST;
using REST.BES_Namespace;
using REST.BESAPI_Namespace;
using Sync.Objects;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Site, content and dashboard sync: Sync.exe run against both stand-ins, with a catalogue
    /// site "Catalogue Site" mapped to the server site "Server Site".
    /// </summary>
    public class SyncTests : IDisposable
    {
        /// <summary>
        /// The custom site on the REST server that "Catalogue Site" maps to. `List` and `SiteFiles`
        /// always query it.
        /// </summary>
        const string ServerSite = "Server Site";
        readonly IemStandIn server = new IemStandIn();
        readonly CatalogueFolder catalogue = new CatalogueFolder();
        readonly string site;
        readonly Credentials credentials;
        readonly PluginFolder plugin;
        /// <summary>
        /// The first test disposes this server partway through, so the last sync has no catalogue
        /// to reach.
        /// </summary>
        CatalogueStandIn catalogueServer;

        public SyncTests()
        {
            credentials = server.Credentials();
            site = catalogue.Site("Catalogue Site", true, "Catalogue Site description");
            catalogueServer = new CatalogueStandIn(catalogue.Path);
            plugin = new PluginFolder();
            plugin.Run(server.Url, StandIn.User, StandIn.Password);
            // History is keyed by the second; runs in the same second would share one entry.
            System.Threading.Thread.Sleep(1000);
            Variables.SetCatalogue(credentials, catalogueServer);
        }

        public void Dispose()
        {
            catalogueServer.Dispose();
            server.Dispose();
        }

        void Map()
        {
            // Stores one mapping entry under BigfixMeSites. The first test reads that variable
            // back as `SiteConfig` objects.
            Variables.Set(credentials, "BigfixMeSites", new[] { new { Site = "Catalogue Site", SlaveSite = ServerSite } });
        }

        string Sync()
        {
            // Sets SyncNow before every run. The plugin's output is returned so a test can search
            // it, as the GUID test does.
            Variables.Set(credentials, "SyncSchedule", new[] { new { Key = "SyncNow", Value = "True" } });
            return plugin.Run(server.Url, StandIn.User, StandIn.Password);
        }

        string LastHistory()
        {
            // The tests treat the first History entry as the one written by the latest run.
            return Variables.Get<Sync.Objects.KeyValuePair>(credentials, "History").First().Value;
        }

        List<T> List<T>(string kinds)
        {
            // The site name must be escaped because of its space, so "Server Site" becomes
            // "Server%20Site". A site holding nothing may give null `Items`, which becomes an
            // empty list instead of a throw.
            var result = RESTAPI.getREST("/api/" + kinds + "/custom/" + Uri.EscapeDataString(ServerSite), credentials, true);
            Assert.False(result.isError, result.ErrorMessage);
            return (result.besapi.Items ?? new object[0]).Cast<T>().ToList();
        }

        T Item<T>(string resource)
        {
            // `resource` is the Resource value taken from a list entry. Only the first item of the
            // BES reply is returned.
            return (T)RESTAPI.getREST(resource, credentials, true).bes.Items[0];
        }

        static string Mime(Fixlet fixlet, string name)
        {
            // Returns the value of the first MIME field with that name, or null when there is
            // none.
            return fixlet.MIMEField.Where(m => m.Name == name).Select(m => m.Value).FirstOrDefault();
        }

        [Fact]
        public void CatalogueSitesAreListedCachedAndSyncedOfflineWhenTheCatalogueIsDown()
        {
            // Seeds a mapped site with F1 (id 11) and an unmapped, non-public site with U1 (id
            // 31). Before any mapping, the run must list both sites, give both the status asking
            // for a custom site, and write AllBigfixMe.xml.
            CatalogueFolder.Content(site, "Fixlet", "F1", "11");
            catalogue.Site("Unmapped Site", false);
            CatalogueFolder.Content(Path.Combine(catalogue.Path, "Unmapped Site"), "Fixlet", "U1", "31");
            Sync();
            var sites = Variables.Get<SiteConfig>(credentials, "BigfixMeSites");
            Assert.Equal(new[] { "Catalogue Site", "Unmapped Site" }, sites.Select(s => s.Site).OrderBy(s => s));
            Assert.All(sites, s => Assert.Equal("Indicate Bigfix custom site to synch the content", s.Status));
            Assert.True(File.Exists(Path.Combine(plugin.Folder, "AllBigfixMe.xml")));

            // Once mapped, this run fills the cache. `staleCache` keeps that copy, which does not
            // yet hold F2.
            Map();
            Sync();
            var cache = Path.Combine(plugin.Folder, "AllBigfixMe.xml");
            var staleCache = File.ReadAllText(cache);
            CatalogueFolder.Content(site, "Fixlet", "F2", "12");
            Sync();
            var content = Variables.Get(credentials, "Catalogue Site_Content");
            var files = Variables.Get(credentials, ServerSite + "_Dashboard_Files");
            // Takes the catalogue down and rolls the cache back to the copy without F2. The final
            // offline run must still succeed, keep F1 and F2 on the server, and leave both
            // tracking variables as they were.
            catalogueServer.Dispose();
            File.WriteAllText(cache, staleCache);

            Sync();

            Assert.Equal(new[] { "F1", "F2" }, List<BESAPIFixlet>("fixlets").Select(f => f.Name).OrderBy(n => n));
            Assert.Equal(content, Variables.Get(credentials, "Catalogue Site_Content"));
            Assert.Equal(files, Variables.Get(credentials, ServerSite + "_Dashboard_Files"));
            Assert.Equal("Scheduled Sync; Successful!", LastHistory());
        }

        [Fact]
        public void AMappedSiteIsCreatedOrHasItsDescriptionNotedOnce()
        {
            CatalogueFolder.Content(site, "Fixlet", "F1", "11");
            Map();
            Sync();
            // Loads the site the first mapped run created. Its description must name the catalogue
            // site, and its domain must be BFME.
            var created = new Site(ServerSite, credentials);
            Assert.Contains("Catalogue Site", created.Description);
            Assert.Equal("BFME", created.Domain);

            // Remaps to a site made by hand and syncs twice. The hand-written description must
            // stay first, and the catalogue description must be added only once.
            var existing = new Site { Name = "Existing", Description = "Made by hand" };
            existing.Save(credentials);
            Variables.Set(credentials, "BigfixMeSites", new[] { new { Site = "Catalogue Site", SlaveSite = "Existing" } });
            Sync();
            Sync();

            var description = new Site("Existing", credentials).Description;
            Assert.StartsWith("Made by hand", description);
            // Splitting on a phrase gives n + 1 parts for n occurrences. So "Made by hand
            // Catalogue Site description" splits into 2 parts, and 2 - 1 gives exactly one.
            Assert.Equal(1, description.Split(new[] { "Catalogue Site description" }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void ContentIsAddedLeftUpdatedReplacedAndDeleted()
        {
            // Five items with ids 11 to 15. The test expects only the Fixlet, Task and Analysis
            // kinds to reach the server and to be tracked, so the Baseline (15) appears in
            // neither.
            CatalogueFolder.Content(site, "Fixlet", "F1", "11");
            CatalogueFolder.Content(site, "Task", "T1", "12");
            CatalogueFolder.Content(site, "Analysis", "A1", "13");
            CatalogueFolder.Content(site, "Fixlet", "Dropped", "14");
            CatalogueFolder.Content(site, "Baseline", "Other kind", "15");
            Map();

            Sync();
            var fixlets = List<BESAPIFixlet>("fixlets");
            Assert.Equal(new[] { "Dropped", "F1" }, fixlets.Select(f => f.Name).OrderBy(n => n));
            Assert.Equal("T1", Assert.Single(List<BESAPITask>("tasks")).Name);
            var analysis = Assert.Single(List<BESAPIAnalysis>("analyses"));
            // A synced analysis must arrive with AutoActivate set explicitly to false, not left
            // unspecified.
            Assert.True(Item<Analysis>(analysis.Resource).AutoActivateSpecified);
            Assert.False(Item<Analysis>(analysis.Resource).AutoActivate);
            Assert.Equal(new[] { "11", "12", "13", "14" }, Variables.Get<ContentConfig>(credentials, "Catalogue Site_Content").Select(c => c.BFME_ID).OrderBy(i => i));
            // Posts a fixlet straight to the server, outside the catalogue. The following syncs
            // must leave it alone.
            var handMade = new FixletWithActions { Title = "Hand made", Items = new object[] { new RelevanceString("true") } };
            RESTAPI.postREST("/api/fixlets/custom/" + Uri.EscapeDataString(ServerSite), credentials, new BES { Items = new object[] { handMade }, ItemsElementName = new[] { ItemsChoiceType2.Fixlet } });
            // In the REST server a PUT restamps LastModified. So if ID + LastModified is unchanged
            // for every fixlet, the run with no catalogue change updated nothing and recreated
            // nothing.
            var before = List<BESAPIFixlet>("fixlets").Select(f => f.ID + f.LastModified).ToList();

            Sync();
            Assert.Equal(before, List<BESAPIFixlet>("fixlets").Select(f => f.ID + f.LastModified));
            Assert.All(Variables.Get<ContentConfig>(credentials, "Catalogue Site_Content"), c => Assert.Equal("No Changes, Sync Successful!", c.Status));

            // Kept so the test can prove the change below updates F1 in place rather than deleting
            // and recreating it.
            var f1 = fixlets.Single(f => f.Name == "F1");
            // Removing Dropped (14) from the catalogue must delete it. F1 keeps id 11 but gets a
            // new title and a later time, so it must be updated.
            File.Delete(Path.Combine(site, "Fixlet-14.bes"));
            CatalogueFolder.Content(site, "Fixlet", "F1 changed", "11", "Wed, 02 Dec 2026 10:00:00 GMT");
            // T1 (12) is removed, and T2 (22) is written with "12" as its last argument. The test
            // expects T2 to replace T1 and to carry bigfixme-ID 22.
            File.Delete(Path.Combine(site, "Task-12.bes"));
            CatalogueFolder.Content(site, "Task", "T2", "22", "Wed, 02 Dec 2026 10:00:00 GMT", "12");
            Sync();

            fixlets = List<BESAPIFixlet>("fixlets");
            Assert.Equal(new[] { "F1 changed", "Hand made" }, fixlets.Select(f => f.Name).OrderBy(n => n));
            Assert.Equal(f1.ID, fixlets.Single(f => f.Name == "F1 changed").ID);
            var task = Assert.Single(List<BESAPITask>("tasks"));
            Assert.Equal("T2", task.Name);
            Assert.Equal("22", Mime(Item<Task>(task.Resource), "bigfixme-ID"));
            Assert.Equal("Scheduled Sync; Successful!", LastHistory());
        }

        [Fact]
        public void DashboardFilesAreUploadedKeptGuardedAndReplacedByANewVersion()
        {
            // Dashboard 41 has two files. After the sync, the server's file ids must match those
            // stored in `ServerSite` + "_Dashboard_Files".
            CatalogueFolder.Dashboard(site, "41", "Dash", null, "dash.ojo", "dash.js");
            Map();

            Sync();
            var files = SiteFiles();
            Assert.Equal(new[] { "dash.js", "dash.ojo" }, files.Select(f => f.Name).OrderBy(n => n));
            Assert.Equal(files.Select(f => f.ID).OrderBy(i => i), Variables.Get<ContentConfig>(credentials, ServerSite + "_Dashboard_Files").Select(f => f.ID).OrderBy(i => i));

            // The REST server gives every upload a fresh id, even for a name it already holds.
            // Unchanged ids therefore show the second run uploaded nothing.
            Sync();
            Assert.Equal(files.Select(f => f.ID).OrderBy(i => i), SiteFiles().Select(f => f.ID).OrderBy(i => i));

            // Dashboard 42 wants other.ojo, a name already taken by a file uploaded by hand. The
            // test expects that file to stay and dashboard 42 to get a warning status.
            CatalogueFolder.Dashboard(site, "42", "Other", null, "other.ojo");
            // The file goes in a fresh temporary folder so it can keep the exact name other.ojo
            // while staying unique on disk.
            var foreign = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "other.ojo");
            Directory.CreateDirectory(Path.GetDirectoryName(foreign));
            File.WriteAllText(foreign, "not from the catalogue");
            RESTAPI.postREST("/api/site/custom/" + Uri.EscapeDataString(ServerSite) + "/files", credentials, foreign);
            // Dashboard 43 replaces 41. Afterwards, dash.js must be gone, dash.ojo must remain,
            // and both stored entries must be tagged 43.
            Directory.Delete(Path.Combine(site, "dashboards", "41"), true);
            CatalogueFolder.Dashboard(site, "43", "Dash v2", "41", "dash.ojo", "dash-v2.js");
            Sync();

            // Ordinal order is used because '-' (0x2D) sorts before '.' (0x2E), which puts
            // "dash-v2.js" before "dash.ojo". A culture-aware comparison may order the hyphen
            // differently.
            Assert.Equal(new[] { "dash-v2.js", "dash.ojo", "other.ojo" }, SiteFiles().Select(f => f.Name).OrderBy(n => n, StringComparer.Ordinal));
            var stored = Variables.Get<ContentConfig>(credentials, ServerSite + "_Dashboard_Files");
            Assert.Equal(new[] { "43", "43" }, stored.Select(f => f.BFME_ID));
            var statuses = Variables.Get<ContentConfig>(credentials, "Catalogue Site_Content");
            Assert.StartsWith("Warning : Cannot Synch Dashboard", statuses.Single(c => c.BFME_ID == "42").Status);
        }

        List<BESAPISiteFile> SiteFiles()
        {
            // Same query as `List`, but without the error assertion.
            var result = RESTAPI.getREST("/api/site/custom/" + Uri.EscapeDataString(ServerSite) + "/files", credentials, true);
            return (result.besapi.Items ?? new object[0]).Cast<BESAPISiteFile>().ToList();
        }

        [Fact]
        public void AZipEntryOutsideTheDashboardFolderIsNotExtracted()
        {
            // The dashboard folder starts empty. The catalogue server sends the zip as it is, so
            // the plugin receives the entry "../outside.ojo" unchanged.
            var dashboard = CatalogueFolder.Dashboard(site, "51", "Zipped", null);
            using (var zip = new ZipFile())
            {
                zip.AddEntry("inside.ojo", "inside");
                zip.AddEntry("../outside.ojo", "outside");
                zip.Save(Path.Combine(dashboard, "archive.zip"));
            }
            Map();

            Sync();

            // The unsafe entry would resolve to cache/dashboard/outside.ojo, one level above
            // folder 51. Nothing may be written there or uploaded.
            var cache = Path.Combine(plugin.Folder, "cache", "dashboard");
            Assert.True(File.Exists(Path.Combine(cache, "51", "inside.ojo")));
            Assert.False(File.Exists(Path.Combine(cache, "outside.ojo")));
            Assert.Equal(new[] { "inside.ojo" }, SiteFiles().Select(f => f.Name));
        }

        [Fact]
        public void TheGuidsTableIsReadBackAndSaved()
        {
            // C has a null guid. The run must report finding all three entries, but save back only
            // A and B.
            Variables.Set(credentials, "GuidsTable", new[]
            {
                new { Name = "A", guid = Guid.NewGuid().ToString() }, new { Name = "B", guid = Guid.NewGuid().ToString() }, new { Name = "C", guid = (string)null },
            });

            Assert.Contains("Discovered 3 Stored Guids", Sync());
            Assert.Equal(new[] { "A", "B" }, Variables.Get<GuidTableObject>(credentials, "GuidsTable").Select(g => g.Name));
        }

        [Fact]
        public void HistoryTellsOfErrors()
        {
            // A blank title is refused by the REST server with a 400, so this run's history must
            // end with the warnings message.
            CatalogueFolder.Content(site, "Fixlet", " ", "61");
            Map();

            Sync();

            Assert.EndsWith("Scheduled Sync; Warnings/Errors Discovered!", LastHistory());
        }
    }
}
