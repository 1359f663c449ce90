using System;
using System.IO;
using System.Linq;
using REST;
using REST.BES_Namespace;
using REST.BESAPI_Namespace;
using Sync;
using Xunit;

namespace Tests
{
    /// <summary>Runs of Sync.exe as the plug-in service starts it, against the stand-ins.</summary>
    public class StartTests
    {
        /// <summary>
        /// One run installs the plug-in's site, files and task. keepLogs is passed on to the
        /// folder.
        /// </summary>
        static PluginFolder Installed(IemStandIn server, int keepLogs = 15)
        {
            var plugin = new PluginFolder(keepLogs);
            plugin.Run(server.Url, StandIn.User, StandIn.Password);
            // History is keyed by the second; runs in the same second would share one entry.
            System.Threading.Thread.Sleep(1000);
            return plugin;
        }

        /// <summary>
        /// The whole SyncSchedule variable is replaced with these four keys. The values are
        /// culture-formatted strings, and the asserts compare them with the same ToString.
        /// </summary>
        static void SetSchedule(IemStandIn server, string freq, DateTime next, bool now, int multiplier = 1)
        {
            Variables.Set(server.Credentials(), "SyncSchedule", new[]
            {
                new { Key = "SyncFreq", Value = freq }, new { Key = "SyncMultiplier", Value = multiplier.ToString() },
                new { Key = "NextSync", Value = next.ToString() }, new { Key = "SyncNow", Value = now.ToString() },
            });
        }

        [Fact]
        public void BlankOrMalformedArgumentsAreLoggedAndEndTheRun()
        {
            using (var server = new IemStandIn())
            {
                var plugin = new PluginFolder();

                // With no arguments at all, all three settings are reported blank.
                var output = plugin.Run();
                foreach (var line in new[] { "restUrl is blank!", "restUser is blank!", "restPass is blank!", "Exiting Application" })
                    Assert.Contains(line, output);
                // The message also lands in the newest run log, not only in the console output.
                Assert.Contains("restPass is blank!", File.ReadAllText(Path.Combine(plugin.Folder, plugin.RunLogs().Last())));

                // A URL without a scheme counts as blank.
                output = plugin.Run("localhost:" + server.Port, StandIn.User, StandIn.Password);
                Assert.Contains("restUrl is blank!", output);
                Assert.Contains("Exiting Application", output);

                // An empty password is reported, yet the run still tries to log in. The login
                // fails and no History is written.
                output = plugin.Run(server.Url, StandIn.User, "");
                Assert.Contains("restPass is blank!", output);
                Assert.Contains("Login failed", output);
                Assert.Null(Variables.Get(server.Credentials(), "History"));
            }
        }

        [Fact]
        public void FirstRunInstallsTheSiteItsFilesAndTheInstallTask()
        {
            using (var server = new IemStandIn())
            {
                var plugin = Installed(server);

                var credentials = server.Credentials();
                var site = "/api/site/custom/" + Uri.EscapeDataString(Install.InstallSiteName);
                Assert.False(RESTAPI.getREST(site, credentials, true).isError);
                Assert.Equal(new[] { "BigfixMeSync.besdomain", "SyncBFME.ojo" },
                    RESTAPI.getREST(site + "/files", credentials, true).besapi.Items.Cast<BESAPISiteFile>().Select(f => f.Name).OrderBy(n => n));
                // The task listing uses the site path with "/site/" changed to "/tasks/".
                Assert.Equal(Install.installFixletName,
                    Assert.Single(RESTAPI.getREST(site.Replace("/site/", "/tasks/"), credentials, true).besapi.Items.Cast<BESAPITask>()).Name);
                // A first run writes exactly one History entry.
                Assert.Equal("Installed BFMESynch:Set Bigfix.me credential to start synch !!",
                    Assert.Single(Variables.Get<Sync.Objects.KeyValuePair>(credentials, "History")).Value);
                Assert.True(File.Exists(Path.Combine(plugin.Folder, "dashboard", "SyncBFME.ojo")));
            }
        }

        [Fact]
        public void TheOriginalInstallFixletIsFoundAndDeleted()
        {
            using (var server = new IemStandIn())
            {
                var credentials = server.Credentials();
                new Site { Name = "Old Site", Description = "d" }.Save(credentials);
                var original = new FixletWithActions { Title = Install.installFixletName, Items = new object[] { new RelevanceString("true") } };
                RESTAPI.postREST("/api/fixlets/custom/Old%20Site", credentials, new BES { Items = new object[] { original }, ItemsElementName = new[] { ItemsChoiceType2.Fixlet } });

                new Install(StandIn.StartTime, credentials).deleteOriginalInstallFixlet();

                // The install fixlet was the only content in "Old Site", and an empty listing
                // leaves Items null rather than an empty array.
                Assert.Null(RESTAPI.getREST("/api/fixlets/custom/Old%20Site", credentials, true).besapi.Items);
            }
        }

        [Fact]
        public void WithoutCatalogueCredentialsNothingIsSynced()
        {
            using (var server = new IemStandIn())
            {
                var plugin = Installed(server);

                // A second run after the install, with no catalogue credentials stored.
                plugin.Run(server.Url, StandIn.User, StandIn.Password);

                var history = Variables.Get<Sync.Objects.KeyValuePair>(server.Credentials(), "History").Select(h => h.Value).ToList();
                Assert.Contains("Bigfix.me Credentials not set cannot start Synch", history);
                // Missing credentials are recorded as a plain History line, not as an error.
                Assert.DoesNotContain("ERROR:  bigfix.me credentials not set!", history);
                Assert.False(File.Exists(Path.Combine(plugin.Folder, "AllBigfixMe.xml")));
                Assert.Null(Variables.Get(server.Credentials(), "SyncSchedule"));
            }
        }

        [Fact]
        public void DashboardFilesAreReplacedWhenTheUpgradeIsAsked()
        {
            using (var server = new IemStandIn())
            {
                var plugin = Installed(server);
                var files = "/api/site/custom/" + Uri.EscapeDataString(Install.InstallSiteName) + "/files";
                // Appending changes the local file's size, so the upload can be recognised by
                // FileSize.
                File.AppendAllText(Path.Combine(plugin.Folder, "dashboard", "SyncBFME.ojo"), "<!-- a newer version -->");
                // The second argument asks for the dashboard upgrade, and the run must set it back
                // to false.
                plugin.WriteRegistry(15, true);

                plugin.Run(server.Url, StandIn.User, StandIn.Password);

                var onServer = RESTAPI.getREST(files, server.Credentials(), true).besapi.Items.Cast<BESAPISiteFile>().Single(f => f.Name == "SyncBFME.ojo");
                Assert.Equal(new FileInfo(Path.Combine(plugin.Folder, "dashboard", "SyncBFME.ojo")).Length.ToString(), onServer.FileSize);
                Assert.Equal("false", plugin.RegistryValue("UpdateDashboardFiles"));
            }
        }

        [Fact]
        public void ScheduleDecidesWhetherARunSyncsAndWhenTheNextOneIs()
        {
            using (var server = new IemStandIn())
            using (var catalogue = new CatalogueStandIn(new CatalogueFolder().Path))
            {
                var plugin = Installed(server);
                var credentials = server.Credentials();
                var cache = Path.Combine(plugin.Folder, "AllBigfixMe.xml");
                Variables.SetCatalogue(server.Credentials(), catalogue);

                // SyncNow syncs, and is reset.
                SetSchedule(server, "Daily", DateTime.Now.AddDays(3), true);
                plugin.Run(server.Url, StandIn.User, StandIn.Password);
                Assert.True(File.Exists(cache));
                var schedule = Variables.Schedule(credentials);
                // After a sync, all four keys are written back.
                Assert.Equal(new[] { "NextSync", "SyncFreq", "SyncMultiplier", "SyncNow" }, schedule.Keys.OrderBy(k => k));
                Assert.Equal("False", schedule["SyncNow"]);

                // Not due yet: nothing happens and no history is written.
                var history = Variables.Get(credentials, "History");
                Assert.Contains("Schedule not ready", plugin.Run(server.Url, StandIn.User, StandIn.Password));
                // History as a whole must be unchanged.
                Assert.Equal(history, Variables.Get(credentials, "History"));

                // "Never" when due only moves NextSync.
                File.Delete(cache);
                var due = DateTime.Now.AddHours(-1);
                SetSchedule(server, "Never", due, false);
                plugin.Run(server.Url, StandIn.User, StandIn.Password);
                Assert.False(File.Exists(cache));
                // NextSync moves one day from its old value, not from now: due an hour ago, it
                // becomes 23 hours ahead.
                Assert.Equal(due.AddDays(1).ToString(), Variables.Schedule(credentials)["NextSync"]);

                // A weekly schedule left behind by less than one period after a step is not restarted.
                var behind = DateTime.Now.AddDays(-9);
                SetSchedule(server, "Weekly", behind, false);
                plugin.Run(server.Url, StandIn.User, StandIn.Password);
                // -9 + 7 = -2 days. NextSync is still in the past, but only one period is added.
                Assert.Equal(behind.AddDays(7).ToString(), Variables.Schedule(credentials)["NextSync"]);
            }
        }

        [Fact]
        public void HistoryAndRunLogsAreKeptToKeepLogs()
        {
            using (var server = new IemStandIn())
            using (var catalogue = new CatalogueStandIn(new CatalogueFolder().Path))
            {
                var plugin = new PluginFolder(3);
                for (int i = 0; i < 6; i++)
                    File.WriteAllText(Path.Combine(plugin.Folder, "20190101000" + i + ".xml"), "<entries />");
                plugin.Run(server.Url, StandIn.User, StandIn.Password);
                var logs = plugin.RunLogs().ToList();
                // Logs sort by name. With keepLogs 3, only the two newest old logs survive beside
                // this run's own log.
                Assert.Equal(new[] { "201901010004.xml", "201901010005.xml" }, logs.Take(2));
                Assert.Equal(3, logs.Count);

                for (int i = 0; i < 6; i++)
                    File.WriteAllText(Path.Combine(plugin.Folder, "20190101000" + i + "_Synch.xml"), "<entries />");
                Variables.SetCatalogue(server.Credentials(), catalogue);
                // Entries of an earlier year change are older than every new run's.
                Variables.Set(server.Credentials(), "History", new[]
                {
                    new { Key = "12/30/2024 10:00:00 AM", Value = "old" }, new { Key = "01/03/2025 10:00:00 AM", Value = "old" }, new { Key = "01/02/2025 10:00:00 AM", Value = "old" },
                });
                for (int i = 0; i < 3; i++)
                {
                    // History is keyed by the second; runs in the same second would share one entry.
                    System.Threading.Thread.Sleep(1000);
                    SetSchedule(server, "Daily", DateTime.Now.AddDays(1), true);
                    plugin.Run(server.Url, StandIn.User, StandIn.Password);
                }

                var entries = Variables.Get<Sync.Objects.KeyValuePair>(server.Credentials(), "History");
                var history = entries.Select(h => h.Key).ToList();
                // Three runs with keepLogs 3 leave only the runs' own entries, newest first.
                Assert.Equal(3, history.Count);
                Assert.Equal(history.OrderByDescending(k => k), history);
                Assert.All(entries, h => Assert.Equal("Scheduled Sync; Successful!", h.Value));
                var synchLogs = plugin.RunLogs().Where(l => l.EndsWith("_Synch.xml")).ToList();
                Assert.Equal(5, synchLogs.Count);
                // Names start with the year, so this year's logs sort after the 2019 ones.
                Assert.StartsWith(DateTime.Now.ToString("yyyy"), synchLogs.Last());
            }
        }

        [Fact]
        public void ARunTakesAndReleasesItsSingleInstanceMutex()
        {
            using (var server = new IemStandIn())
            using (var catalogue = new CatalogueStandIn(new CatalogueFolder().Path))
            {
                var plugin = Installed(server);
                Variables.SetCatalogue(server.Credentials(), catalogue);

                var output = plugin.Run(server.Url, StandIn.User, StandIn.Password);

                // A held mutex would show as "already running", and a mutex failure would name it;
                // neither may appear.
                Assert.DoesNotContain("already running", output);
                Assert.DoesNotContain("Mutex", output);
                Assert.Equal("Scheduled Sync; Successful!", Variables.Get<Sync.Objects.KeyValuePair>(server.Credentials(), "History").First().Value);
            }
        }
    }
}
