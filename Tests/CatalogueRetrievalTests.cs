/*
 * Checks that Sites pulls site configurations, contents and dashboard files from a
 * CatalogueStandIn serving the CatalogueFolder tree, caches them under a plugin directory, and
 * falls back to that cache when the catalogue login fails. The IemStandIn fixture is shared by the
 * whole class, but xUnit builds a new instance for each test, so every test gets a fresh folder
 * and plugin directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using REST;
using Sync;
using Sync.Objects;
using Xunit;

namespace Tests
{
    public class CatalogueRetrievalTests : IClassFixture<IemStandIn>
    {
        readonly IemStandIn server;
        readonly CatalogueFolder folder = new CatalogueFolder();
        /// <summary>
        /// Ends with a slash because the tests append subpaths such as cache/dashboard/14 directly.
        /// </summary>
        readonly string pluginPath = Path.Combine(Path.GetTempPath(), "plugin-" + Guid.NewGuid().ToString("N")) + "/";

        public CatalogueRetrievalTests(IemStandIn server)
        {
            this.server = server;
            Directory.CreateDirectory(pluginPath);
            var site = folder.Site("Retrieval Site", true);
            CatalogueFolder.Content(site, "Fixlet", "F1", "11");
            CatalogueFolder.Content(site, "Task", "T1", "12");
            CatalogueFolder.Content(site, "Analysis", "A1", "13");
            CatalogueFolder.Dashboard(site, "14", "D1", null, "d1.ojo", "d1.js");
        }

        // As Program.Main builds it: catalogue credentials marked master, the server's not.
        Sites NewSites(CatalogueStandIn catalogue, string password = StandIn.Password)
        {
            var bfme = new Credentials { isMaster = true, Url = catalogue.Url, Username = StandIn.User, Password = password };
            return new Sites(StandIn.StartTime, bfme, Master(), pluginPath, 10);
        }

        Credentials Master()
        {
            var master = server.Credentials();
            master.isMaster = false;
            return master;
        }

        List<SiteConfig> Retrieve(CatalogueStandIn catalogue, string password = StandIn.Password)
        {
            // DashboardData is static and persists between calls, so clearing it here lets a later
            // Get show only what this retrieval stored.
            DashboardData.DashboardVariables.Clear();
            using (var sites = NewSites(catalogue, password))
            {
                return sites.retrieveBFMESites(new List<GuidTableObject>(), true);
            }
        }

        [Fact]
        public void SitesContentsAndDashboardFilesAreRetrievedAndCached()
        {
            List<SiteConfig> sites;
            using (var catalogue = new CatalogueStandIn(folder.Path))
                sites = Retrieve(catalogue);

            // Each content maps to Type:ID:Name from the constructor, so Content(site, "Analysis",
            // "A1", "13") yields Analysis:13:A1; sorting makes the order irrelevant.
            var site = Assert.Single(sites);
            Assert.Equal("Retrieval Site", site.Site);
            Assert.True(site.isPrivate);
            Assert.Equal(new[] { "Analysis:13:A1", "Dashboard:14:D1", "Fixlet:11:F1", "Task:12:T1" },
                site.Contents.Select(c => c.Type + ":" + c.BFME_ID + ":" + c.Name).OrderBy(s => s));
            Assert.Equal("12/01/2026 10:00:00 AM", site.Contents.First(c => c.Type == "Fixlet").LastModified);
            // The dashboard cache holds the written files plus dash.zip, which is left out of the
            // comparison.
            Assert.Equal(new[] { "d1.js", "d1.ojo" }, Directory.GetFiles(pluginPath + "cache/dashboard/14").Select(Path.GetFileName).Where(f => f != "dash.zip").OrderBy(f => f));
            Assert.True(File.Exists(pluginPath + "AllBigfixMe.xml"));
            Assert.NotNull(DashboardData.Get("Retrieval Site_Content"));
        }

        [Fact]
        public void WrongCataloguePasswordSyncsOfflineFromTheCache()
        {
            using (var catalogue = new CatalogueStandIn(folder.Path))
            {
                // The first, correct login fills the cache. The second, wrong one must still
                // return all four contents from it, setting the site list entry but not the
                // per-site content entry.
                Retrieve(catalogue);
                var sites = Retrieve(catalogue, "wrong");

                Assert.Equal(4, Assert.Single(sites).Contents.Count);
                Assert.Null(DashboardData.Get("Retrieval Site_Content"));
                Assert.NotNull(DashboardData.Get("BigfixMeSites"));
            }
        }

        [Fact]
        public void WithoutSitesFromTheCallerTheyAreReadAgainAndAMissingServerSiteGetsTheirContent()
        {
            using (var catalogue = new CatalogueStandIn(folder.Path))
            {
                Retrieve(catalogue);
                // The saved list maps the catalogue site to the server site Filled Site. The empty
                // site list given to SyncBFMESites makes it read that list back, and the query
                // then expects only the Fixlet F1 there.
                DashboardData.Save("BigfixMeSites", new List<SiteConfig> { new SiteConfig { Site = "Retrieval Site", SlaveSite = "Filled Site" } }, Master(), StandIn.StartTime, 10);

                using (var sites = NewSites(catalogue))
                    sites.SyncBFMESites(new InfrastructureConfig { credentials = Master() }, new List<SiteConfig>(), new List<GuidTableObject>());

                var fixlets = RESTAPI.getREST("/api/fixlets/custom/Filled%20Site", Master(), true).besapi.Items;
                Assert.Equal("F1", Assert.Single(fixlets.Cast<REST.BESAPI_Namespace.BESAPIFixlet>()).Name);
            }
        }

        [Fact]
        public void WrongCataloguePasswordWithoutACacheRetrievesNothing()
        {
            // With no earlier retrieval there is no cache, and the result is null rather than an
            // empty list.
            using (var catalogue = new CatalogueStandIn(folder.Path))
                Assert.Null(Retrieve(catalogue, "wrong"));
        }
    }
}
