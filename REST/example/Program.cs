/*
 * Exercises the REST library end to end against one server, with the URL, user and password taken
 * from three positional arguments. Main creates a uniquely named custom site, then reloads it by
 * name. It then saves a fixlet, a task, an analysis and an uploaded file into the site, each
 * through the same site resource path. The fixlet is also updated after its first save. Print
 * fetches the site's collections from the server and lists them, once after the saves and once
 * after the deletes. Any exception ends the run with exit code 1.
 */
using System;
using System.IO;
using REST;
using REST.BES_Namespace;
using REST.BESAPI_Namespace;

namespace Example
{
    /// <summary>
    /// The library's example: creates a custom site, loads it by name, saves a fixlet, a task, an
    /// analysis and a file into it, lists them back and deletes them.
    /// Usage: Example.exe &lt;restUrl&gt; &lt;restUser&gt; &lt;restPass&gt;
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            Credentials credentials = new Credentials();
            credentials.Url = args[0];
            credentials.Username = args[1];
            credentials.Password = args[2];
            // A new site each run, so the example runs again against the same server.
            string siteName = "Example Site " + DateTime.Now.ToString("yyyyMMddHHmmss");
            // The name contains spaces, so it is escaped for use as a path segment; for example
            // "Example Site X" becomes "Example%20Site%20X". Every item below reaches the site
            // through this relative path.
            string siteResource = "/custom/" + Uri.EscapeDataString(siteName);

            try
            {
                Site newSite = new Site();
                newSite.Name = siteName;
                newSite.Description = "Made by the library's example";
                newSite.Save(credentials);
                // The site is read back from the server by name, and this loaded object, not
                // newSite, is the one passed to Print.
                Site site = new Site(siteName, credentials);
                Console.WriteLine("Site: " + site.Name + " (" + site.Description + ")");

                // BES.Items maps the Fixlet element to FixletWithActions.
                FixletWithActions fixlet = new FixletWithActions();
                fixlet.Title = "Example fixlet";
                fixlet.Description = "Relevant everywhere";
                fixlet.Items = new object[] { new RelevanceString("true") };
                fixlet.siteResource = siteResource;
                BESAPIFixlet savedFixlet = fixlet.Save(credentials);
                // Copies the resource returned by the first save onto the local fixlet, so the
                // second Save below carries the saved fixlet's resource.
                fixlet.SetResource(savedFixlet.Resource);
                fixlet.Title = "Example fixlet (updated)";
                fixlet.Save(credentials);

                Task task = new Task();
                task.Title = "Example task";
                task.Description = "Relevant nowhere";
                task.Items = new object[] { new RelevanceString("false") };
                task.siteResource = siteResource;
                BESAPITask savedTask = task.Save(credentials);

                Analysis analysis = new Analysis();
                analysis.Title = "Example analysis";
                analysis.Description = "Reports the operating system";
                analysis.Items = new object[] { new RelevanceString("true") };
                AnalysisProperty property = new AnalysisProperty();
                property.Name = "Operating system";
                property.ID = "1";
                property.Value = "name of operating system";
                analysis.Property = new AnalysisProperty[] { property };
                analysis.siteResource = siteResource;
                BESAPIAnalysis savedAnalysis = analysis.Save(credentials);

                // Save takes a local path, so the text is first written to a file in the temp
                // folder.
                string path = Path.Combine(Path.GetTempPath(), "example-readme.txt");
                File.WriteAllText(path, "A file uploaded by the library's example.");
                BESAPISiteFile file = new BESAPISiteFile();
                file.siteResource = siteResource;
                file.Save(path, credentials);

                Print(site, credentials, "Saved");

                // The fixlet is deleted through the local object, which now holds its resource.
                // The task and analysis are deleted through the objects their saves returned.
                fixlet.Delete(credentials);
                savedTask.Delete(credentials);
                savedAnalysis.Delete(credentials);
                file.Delete(credentials);

                Print(site, credentials, "After the deletes");
                return 0;
            }
            catch (Exception ex)
            {
                // Only the message is printed before returning 1, and nothing created before the
                // failure is removed here.
                Console.WriteLine("Error: " + ex.Message);
                return 1;
            }
        }

        static void Print(Site site, Credentials credentials, string heading)
        {
            // All six collections are fetched again on every call, so the second listing reflects
            // the deletes and not the first listing.
            site.RetrieveFixlets(credentials);
            site.RetrieveTasks(credentials);
            site.RetrieveAnalyses(credentials);
            site.RetrieveActions(credentials);
            site.RetrieveComputerGroups(credentials);
            site.RetrieveSiteFiles(credentials);

            Console.WriteLine(heading + ":");
            foreach (BESAPIFixlet item in site.Fixlets) { Console.WriteLine("  Fixlet " + item.ID + ": " + item.Name); }
            foreach (BESAPITask item in site.Tasks) { Console.WriteLine("  Task " + item.ID + ": " + item.Name); }
            foreach (BESAPIAnalysis item in site.Analyses) { Console.WriteLine("  Analysis " + item.ID + ": " + item.Name); }
            foreach (BESAPISiteFile item in site.SiteFiles) { Console.WriteLine("  File " + item.ID + ": " + item.Name); }
            // Actions and computer groups are only counted here, not listed item by item.
            Console.WriteLine("  " + site.Actions.Length + " actions, " + site.ComputerGroups.Length + " computer groups");
        }
    }
}
