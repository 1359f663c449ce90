using System;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using REST;
using REST.BES_Namespace;
using REST.BESAPI_Namespace;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Direct RESTAPI calls against the server, with a custom site "Library" that every test writes
    /// into.
    /// </summary>
    public class LibraryRestTests : IClassFixture<IemStandIn>
    {
        readonly IemStandIn server;
        readonly Credentials credentials;

        public LibraryRestTests(IemStandIn server)
        {
            this.server = server;
            credentials = server.Credentials();
            // DashboardVariables lives on the type and outlasts a test, so it is emptied here to
            // keep values from an earlier test from carrying over.
            DashboardData.DashboardVariables.Clear();
            // Posted again by every test instance, and the result is ignored, so a repeat post
            // does not fail the constructor.
            RESTAPI.postREST("/api/sites", credentials, Bes(ItemsChoiceType2.Site, new Site { Name = "Library" }));
        }

        static BES Bes(ItemsChoiceType2 kind, object item)
        {
            // Items and ItemsElementName are parallel arrays: entry i of the names gives the
            // element tag for item i.
            return new BES { Items = new[] { item }, ItemsElementName = new[] { kind } };
        }

        [Fact]
        public void FixletIsPostedReadUpdatedAndDeleted()
        {
            var fixlet = new FixletWithActions { Title = "Library fixlet", Items = new object[] { new RelevanceString("true") } };

            var posted = RESTAPI.postREST("/api/fixlets/custom/Library", credentials, Bes(ItemsChoiceType2.Fixlet, fixlet));
            Assert.False(posted.isError, posted.ErrorMessage);
            var entry = Assert.IsType<BESAPIFixlet>(posted.besapi.Items[0]);
            Assert.Equal("Library fixlet", entry.Name);

            fixlet.Title = "Library fixlet v2";
            var put = RESTAPI.putREST(entry.Resource, credentials, Bes(ItemsChoiceType2.Fixlet, fixlet));
            Assert.False(put.isError, put.ErrorMessage);

            var read = RESTAPI.getREST(entry.Resource, credentials, true);
            Assert.False(read.isError, read.ErrorMessage);
            Assert.Equal("Library fixlet v2", Assert.IsType<FixletWithActions>(read.bes.Items[0]).Title);

            var deleted = RESTAPI.deleteREST(entry.Resource, credentials);
            Assert.False(deleted.isError, deleted.ErrorMessage);
            var gone = RESTAPI.getREST(entry.Resource, credentials, true);
            // After the delete, reading the same resource must fail.
            Assert.True(gone.isError);
        }

        [Fact]
        public void FileUploadAnswersTheSiteFileEntry()
        {
            var path = Path.Combine(Path.GetTempPath(), "library-upload-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, "hello");

            // Passing a file path instead of a BES document uploads that file.
            var result = RESTAPI.postREST("/api/site/custom/Library/files", credentials, path);

            Assert.False(result.isError, result.ErrorMessage);
            var file = Assert.IsType<BESAPISiteFile>(result.besapi.Items[0]);
            Assert.Equal(Path.GetFileName(path), file.Name);
            var list = RESTAPI.getREST("/api/site/custom/Library/files", credentials, true);
            Assert.Contains(list.besapi.Items.Cast<BESAPISiteFile>(), f => f.ID == file.ID);
        }

        [Fact]
        public void DashboardVariableIsCreatedThenUpdated()
        {
            // Save returns "" on success. The second save under the same name must replace the
            // first, which the Single check below confirms.
            Assert.Equal("", DashboardData.Save("LibraryVar", new List<int> { 1 }, credentials, StandIn.StartTime, 10));
            Assert.Equal("", DashboardData.Save("LibraryVar", new List<int> { 2, 3 }, credentials, StandIn.StartTime, 10));

            var read = RESTAPI.getREST("/api/dashboardvariables/SyncBFME.ojo", credentials, true);
            Assert.False(read.isError, read.ErrorMessage);
            var stored = read.besapi.Items.Cast<BESAPIDashboardData>().Where(d => d.Name == "LibraryVar").ToList();
            Assert.Single(stored);
            var js = new JavaScriptSerializer();
            var value = js.Deserialize<Dictionary<string, string>>(stored[0].Value);
            Assert.Equal("[2,3]", value["value"]);
            // The test expects this offset on any machine, whatever its time zone.
            Assert.Contains(" GMT-0500 ", value["lastDateSaved"]);
        }

        [Fact]
        public void WrongPasswordGivesTheServersText()
        {
            var result = RESTAPI.getREST("/api/sites", server.Credentials("wrong"), true);

            Assert.True(result.isError);
            // The error text keeps both the HTTP status and the server's own message.
            Assert.Contains("401", result.ErrorMessage);
            Assert.Contains("Login failed", result.ErrorMessage);
        }
    }
}
