using System;
using System.IO;
using System.Linq;
using REST;
using REST.BES_Namespace;
using REST.BESAPI_Namespace;
using Xunit;

namespace Tests
{
    /// <summary>The library's content objects against the management-server stand-in.</summary>
    public class ContentObjectsTests : IClassFixture<IemStandIn>
    {
        readonly Credentials credentials;
        readonly Site site;
        readonly string siteResource;

        public ContentObjectsTests(IemStandIn server)
        {
            credentials = server.Credentials();
            // xUnit builds a new instance per test, so each test gets its own uniquely named site
            // on the shared server and sees no other test's content.
            var name = "Objects " + Guid.NewGuid().ToString("N");
            // The name holds a space, so it is escaped for the resource path, e.g. "Objects 1a2b…"
            // becomes "Objects%201a2b…".
            siteResource = "/custom/" + Uri.EscapeDataString(name);
            new Site { Name = name, Description = "made by a test" }.Save(credentials);
            // Read back by name so Description and Version come from the server, not from the
            // object that was saved.
            site = new Site(name, credentials);
        }

        [Fact]
        public void SiteIsCreatedLoadedByNameAndUpdated()
        {
            Assert.Equal("made by a test", site.Description);
            Assert.NotEqual(0, site.Version);

            site.Description = "changed";
            site.Save(credentials);

            Assert.Equal("changed", new Site(site.Name, credentials).Description);
        }

        [Fact]
        public void FixletIsCreatedReadUpdatedAndDeleted()
        {
            var fixlet = new FixletWithActions { Title = "F", Items = new object[] { new RelevanceString("true") }, siteResource = siteResource };
            var saved = fixlet.Save(credentials);
            site.RetrieveFixlets(credentials);
            Assert.Equal(saved.ID, site.Fixlets.Cast<BESAPIFixlet>().Single().ID);

            // SetResource turns the next Save into an update of the saved fixlet instead of a
            // second create.
            fixlet.SetResource(saved.Resource);
            fixlet.Title = "F2";
            // An update returns null; only a create returns the new entry.
            Assert.Null(fixlet.Save(credentials));
            Assert.Equal("F2", new Fixlet(saved.Resource, credentials).Title);

            fixlet.Delete(credentials);
            site.RetrieveFixlets(credentials);
            Assert.Empty(site.Fixlets);
        }

        [Fact]
        public void TaskIsCreatedReadUpdatedAndDeleted()
        {
            var task = new Task { Title = "T", Items = new object[] { new RelevanceString("false") }, siteResource = siteResource };
            var saved = task.Save(credentials);
            var read = new Task(saved.Resource, credentials);
            Assert.Equal("T", read.Title);
            Assert.True(read.AutoActivateSpecified);

            task.SetResource(saved.Resource);
            task.Title = "T2";
            task.Save(credentials);
            site.RetrieveTasks(credentials);
            Assert.Equal("T2", site.Tasks.Cast<BESAPITask>().Single().Name);

            // Deleted through the listing entry, while the fixlet test deletes through the content
            // object, so both Delete paths are used.
            saved.Delete(credentials);
            site.RetrieveTasks(credentials);
            Assert.Empty(site.Tasks);
        }

        [Fact]
        public void AnalysisIsCreatedReadUpdatedAndDeleted()
        {
            var property = new AnalysisProperty { Name = "OS", ID = "1", Value = "name of operating system" };
            var analysis = new Analysis { Title = "A", Items = new object[] { new RelevanceString("true") }, Property = new[] { property }, siteResource = siteResource };
            var saved = analysis.Save(credentials);
            var read = new Analysis(saved.Resource, credentials);
            Assert.Equal("A", read.Title);
            Assert.Equal("OS", Assert.Single(read.Property).Name);
            Assert.True(read.AutoActivateSpecified);

            analysis.SetResource(saved.Resource);
            analysis.Title = "A2";
            analysis.Save(credentials);
            site.RetrieveAnalyses(credentials);
            Assert.Equal("A2", site.Analyses.Cast<BESAPIAnalysis>().Single().Name);

            saved.Delete(credentials);
            site.RetrieveAnalyses(credentials);
            Assert.Empty(site.Analyses);
        }

        [Fact]
        public void SiteFileIsUploadedListedAndDeleted()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, "content");
            var file = new BESAPISiteFile { siteResource = siteResource };

            // No SetResource here: the Delete below relies on Save having given the file object
            // its resource.
            file.Save(path, credentials);
            site.RetrieveSiteFiles(credentials);
            Assert.Equal(Path.GetFileName(path), site.SiteFiles.Cast<BESAPISiteFile>().Single().Name);

            file.Delete(credentials);
            site.RetrieveSiteFiles(credentials);
            Assert.Empty(site.SiteFiles);
        }

        [Fact]
        public void LoadingAMissingSiteThrowsTheServersMessage()
        {
            // The constructor throws a plain Exception whose message carries the server's text.
            var error = Assert.Throws<Exception>(() => new Site("No such site", credentials));

            Assert.Contains("Site not found: No such site", error.Message);
        }
    }
}
