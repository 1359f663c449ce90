/*
 * Runs one pass of a sync between a BigFix server and bigfix.me. It reads the server's REST
 * credentials from the command line and its settings from the registry, then lets only one
 * instance run through a named global mutex. It loads the server's dashboard variables, which hold
 * the sync schedule, a guids table and the bigfix.me credentials; if they or the install site are
 * missing, it installs the site, dashboard files and fixlets instead. When the schedule is due, a
 * Sites object pulls bigfix.me sites and syncs them to the server. The guids table and next
 * schedule are then saved back, and Exiting releases the mutex and records an outcome in a History
 * variable.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Web.Script.Serialization;
using System.Linq;
using Microsoft.Win32;
using REST;
using BESAPI_Namespace = REST.BESAPI_Namespace;

namespace Sync
{
    class Program
    {
        /// <summary>
        /// Named, machine-wide mutex that keeps a second copy from running; created in Main and
        /// released in Exiting.
        /// </summary>
        private static Mutex SingleInstanceMutex = null;
        /// <summary>
        /// REST credentials of the local server, filled from the command-line arguments and used
        /// for every dashboard read and write.
        /// </summary>
        private static Credentials serverIEMCreds = new Credentials();
        /// <summary>
        /// Credentials for bigfix.me, filled from the bigfixMeCreds dashboard variable and flagged
        /// as master, unlike the server credentials.
        /// </summary>
        private static Credentials BFMECredentials = new Credentials();
        /// <summary>
        /// Verbosity read from the registry: 3 or more adds the per-value trace lines, 2 or more
        /// the schedule update lines.
        /// </summary>
        private static int debugLevel = 10;
        /// <summary>
        /// Upper bound on entries kept in the History dashboard variable; read from the registry
        /// value KeepLogs.
        /// </summary>
        private static int keepLogs = 15;
        /// <summary>
        /// Set from the registry value UpdateDashboardFiles; cleared, in memory and in the
        /// registry, once the dashboard files have been imported.
        /// </summary>
        private static bool upgradeDashboardFiles = false;
        private static string serverPath = "";
        /// <summary>
        /// Folder holding the dashboard, besdomain and fixlet files; stays empty when the registry
        /// does not give the server folder, which disables site syncing.
        /// </summary>
        private static string pluginPath = "";
        /// <summary>
        /// When true, the stored guids table is ignored and an empty one is started.
        /// </summary>
        private static bool cleanGuidsTable = false;
        public static DateTime startTime = (DateTime.Now).ToLocalTime();  //lowest point in the file to get a true starting time
        /// <summary>
        /// Turned off when the schedule is due but its frequency is Never, so the run only rewrites
        /// the schedule.
        /// </summary>
        private static bool syncSites = true;

        static void Main(string[] args)
        {
            // Flags the server credentials as not master, while BFMECredentials is flagged master
            // further down.
            serverIEMCreds.isMaster = false;

            //--- read incoming parameters (optional) -------------------------------------------------- 
            try
            {
                // The arguments are positional: URL, user, password. With fewer than three, the
                // exception stops at the first missing one, the rest stay unset, and the blank
                // checks below end the run.
                serverIEMCreds.Url = args[0];
                serverIEMCreds.Username = args[1];
                serverIEMCreds.Password = args[2];
            }
            catch (IndexOutOfRangeException ex)
            {
                Log.Add("Incorrect args passed - " + ex.Message + " - " + ex.StackTrace, Log.Stack(ex), startTime, false, 15);
            }

            //--- read registry keys -------------------------------------------------- 
            try
            {
                string path;
                RegistryKey myKey = Registry.LocalMachine;
                string baseDir = "";

                //Set the default baseDir incase the user deleted the server registry folder
                path = @"SOFTWARE\Wow6432Node\BigFix\Enterprise Server\";
                // Wow6432Node is where 32-bit software keeps its keys on 64-bit Windows; if the
                // key isn't there, the plain path is tried.
                myKey = myKey.OpenSubKey(path);

                if (myKey == null)
                {
                    path = @"SOFTWARE\BigFix\Enterprise Server\";
                    myKey = Registry.LocalMachine;
                    myKey = myKey.OpenSubKey(path);
                }
                if (myKey != null)
                {
                    // GetValue returns null for a missing value, so ToString throws and the outer
                    // catch logs a registry error. Example: a folder C:\BES gives pluginPath
                    // C:\BES\Applications\bigfixMeSync\.
                    baseDir = myKey.GetValue("EnterpriseServerFolder").ToString();
                    if (!String.IsNullOrEmpty(baseDir))
                    {
                        serverPath = baseDir;
                    }

                    pluginPath = serverPath + @"\Applications\bigfixMeSync\";
                }

                path = @"SOFTWARE\Wow6432Node\BigFix\Enterprise Server\Applications\bigfixMeSync";
                myKey = Registry.LocalMachine;
                myKey = myKey.OpenSubKey(path);

                if (myKey == null)
                {
                    myKey = Registry.LocalMachine;
                    path = @"SOFTWARE\BigFix\Enterprise Server\Applications\bigfixMeSync";
                    myKey = myKey.OpenSubKey(path);
                }

                if (myKey != null)
                {
                    // The values are read in order. An exception on any of them, such as a missing
                    // value or text int.Parse rejects, jumps to the outer catch, and every value
                    // after it keeps its field default.
                    var iDebugLevel = myKey.GetValue("DebugLevel").ToString();
                    if (!String.IsNullOrEmpty(iDebugLevel))
                    {
                        debugLevel = int.Parse(iDebugLevel);
                    }
                    var iKeepLogs = myKey.GetValue("KeepLogs").ToString();
                    if (!String.IsNullOrEmpty(iKeepLogs))
                    {
                        keepLogs = int.Parse(iKeepLogs);
                    }
                    try
                    {
                        // This read has its own try, so a missing or unreadable value leaves the
                        // flag false without a log entry. Only the text true, in any case, turns
                        // the flag on.
                        var iUpgradeDashboard = myKey.GetValue("UpdateDashboardFiles").ToString();
                        if (!String.IsNullOrEmpty(iUpgradeDashboard) && iUpgradeDashboard.ToLower().Equals("true"))
                        {
                            upgradeDashboardFiles = true;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    myKey.Close();
                }
            }
            catch (Exception ex)
            {
                // Builds one message from the exception and each inner exception, one per line;
                // the same loop appears in each catch below.
                string rError = ex.Message;
                for (Exception x = ex.InnerException; x != null; x = x.InnerException)
                {
                    rError = rError + Environment.NewLine + x.Message;
                }
                Log.Add("Registry Error, please validate existence of, SOFTWARE\\[Wow6432Node\\]BigFix\\Enterprise Server\\Applications\\bigfixMeSync" + Environment.NewLine + rError, Log.Stack(ex), startTime, false, 15);
            }

            //--- Write the Startup Parameters in the Console -------------------------------------------------- 
            Console.WriteLine("-------------------------------------------------------------------------------");
            // The startup banner prints the URL and user but shows a fixed mask in place of the
            // password.
            Log.Add(" bigfixMeSyncPlugin v" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
                + Environment.NewLine + "  For more information email me at plugin.owner@mail.example"
                + Environment.NewLine + "  Processing the following incoming arguments:  "
                + Environment.NewLine + "    restUrl: " + serverIEMCreds.Url
                + Environment.NewLine + "    restUser: " + serverIEMCreds.Username
                + Environment.NewLine + "    restPass: XXXX "
                + Environment.NewLine + "    debugLevel: " + debugLevel
                + Environment.NewLine + "    keepLogs: " + keepLogs
                , Log.Stack(), startTime, false, keepLogs);
            Console.WriteLine("-------------------------------------------------------------------------------");

            //--- parameter error checking -------------------------------------------------- 
            Boolean eFlag = false;
            // Every check runs before the decision to exit, so all input problems are logged in
            // one pass. Relative URIs also pass the well-formed test.
            if ((String.IsNullOrEmpty(serverIEMCreds.Url)))
            {
                Log.Add("restUrl is blank!", Log.Stack(), startTime, true, 15);
                eFlag = true;
            }
            else if (!Uri.IsWellFormedUriString(serverIEMCreds.Url, UriKind.RelativeOrAbsolute))
            {
                Log.Add("restUrl is an invalid URL!", Log.Stack(), startTime, true, 15);
                eFlag = true;
            }
            if (String.IsNullOrEmpty(serverIEMCreds.Username))
            {
                Log.Add("restUser is blank!", Log.Stack(), startTime, true, 15);
                eFlag = true;
            }
            if (String.IsNullOrEmpty(serverIEMCreds.Password))
            {
                Log.Add("restPass is blank!", Log.Stack(), startTime, true, 15);
                eFlag = true;
            }
            if (eFlag == true)
            {
                Log.Add("Exiting Application", Log.Stack(), startTime, false, 15);
                // Exiting stores this message as the run's History entry.
                Exiting("Fatal Error:  Input Parameter Error");
                return;
            }

            //--- Single instance of this app only ------------------------------------------------------------------------------
            String AppGuid = ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false).GetValue(0)).Value.ToString();
            // The mutex name is the assembly's Guid attribute in braces, with the Global prefix,
            // so it is shared across all sessions on the machine. The assembly must carry a
            // GuidAttribute, since GetValue(0) on an empty array throws.
            String AppMutex = String.Format("Global\\{{{0}}}", AppGuid);

            try
            {
                // If OpenExisting succeeds, another process already made the mutex, and this run
                // leaves without calling Exiting, so no History entry is written. When no mutex
                // exists it throws, and the catch creates one.
                SingleInstanceMutex = Mutex.OpenExisting(AppMutex);
                Log.Add("WARNING:  This application is already running!" + Environment.NewLine + "Exiting Application", Log.Stack(), startTime, false, 15);
                return;
            }
            catch (Exception)
            {
                // Created already owned by this process, unless another instance created it
                // first. Exiting releases it.
                SingleInstanceMutex = new Mutex(true, AppMutex, out bool createdNew); // Only one instance of this app will run 
                if (!createdNew)
                {
                    Log.Add("WARNING:  This application is already running!" + Environment.NewLine + "Exiting Application", Log.Stack(), startTime, false, 15);
                    return;
                }
            }

            try
            {
                //--- Try to read the variables table ----------------------------------------------------------------------------
                Log.Add("Read all Dashboard Datastore Variables.", Log.Stack(), startTime, false, 15);
                // Loads each dashboard variable stored under SyncBFME.ojo into the shared
                // DashboardData list. The DashboardData.Get lookups further down, for the
                // schedule, guids table, credentials and history, come after this load.
                RESTResult GetRESTResult = RESTAPI.getREST("/api/dashboardvariables/SyncBFME.ojo", serverIEMCreds, true);
                if (GetRESTResult.isError)
                {
                    // A REST error is turned into an exception so the catch below handles it the
                    // same way as a failed call.
                    throw new Exception(GetRESTResult.ErrorMessage);
                }

                foreach (var ns in GetRESTResult.besapi.Items)
                {
                    // Each item is cast to a dashboard data entry; an item of another type throws
                    // InvalidCastException into the same catch.
                    DashboardData.DashboardVariables.Add((BESAPI_Namespace.BESAPIDashboardData)ns);

                    if (debugLevel >= 3)
                    {
                        Log.Add("\tFound " + ((BESAPI_Namespace.BESAPIDashboardData)ns).Name, Log.Stack(), startTime, false, 15);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failing to read the variables is treated as a first run: the site and files are
                // installed and the run ends either way, with a message asking for the bigfix.me
                // credentials to be set. A failed install returns without calling Exiting.
                if (ImportBFMESynchFiles() == false)
                {
                    return;
                }

                var rError = ex.Message;
                for (Exception x = ex.InnerException; x != null; x = x.InnerException)
                {
                    rError = rError + Environment.NewLine + x.Message;
                }
                Log.Add(" Unable to read dashboard datastore variables.  Open the console Synchronization dashboard for the first time."
                       + Environment.NewLine + rError, Log.Stack(ex), startTime, true, 15);
                Exiting("Installed BFMESynch:Set Bigfix.me credential to start synch !!");
                return;
            }


            //--- Try to validate the Install Site ----------------------------------------------------------------------------
            Log.Add("\tCheck if site " + Install.InstallSiteName + " exists.", Log.Stack(), startTime, false, 15);
            // Spaces in the site name are escaped as %20 for the URL path. Any REST error leads to
            // an install attempt; a failed install ends the run, and a successful one carries on.
            RESTResult GetInstallSite = RESTAPI.getREST("/api/site/custom/" + Install.InstallSiteName.Replace(" ", "%20"), serverIEMCreds, true);
            if (GetInstallSite.isError)
            {
                Log.Add("\t\tIEM site " + Install.InstallSiteName + " not exists , start dashboards files installation", Log.Stack(), startTime, false, 15);
                if (ImportBFMESynchFiles() == false)
                {
                    return;
                }

            }

            //--- update the dashboards makes sure they always are the latest ------------------------------------------------------------------
            if (upgradeDashboardFiles == true)
            {
                // Only a non-empty result that doesn't start with error: clears the flag and
                // writes false to the registry. A failed or empty result leaves the registry value
                // true, so the next run tries again. Here the second argument is true, while a
                // fresh install passes false.
                using (Install ibfme = new Install(startTime, serverIEMCreds, debugLevel))
                {
                    Log.Add("Updating  dashboard files ", Log.Stack(), startTime, false, 15);
                    string result = ibfme.importBigfixMeSyncFiles(pluginPath + "\\dashboard", true);
                    if (!String.IsNullOrEmpty(result))
                    {
                        if (result.ToLower().StartsWith("error:"))
                        {
                            Log.Add("WARNING: cannot update BigfixMe Sync dashboard files ", Log.Stack(), startTime, true, 15);
                        }
                        else
                        {
                            upgradeDashboardFiles = false;
                            setBFMERegistryKey("UpdateDashboardFiles", "false");
                        }
                    }
                }
            }

            //--- Read the Synch settings ------------------------------------------------------------------
            List<Objects.KeyValuePair> syncSchedule = null;
            Boolean syncNow = false;
            // Defaults used when the schedule lacks a key or its value fails to parse: next sync
            // now, frequency Never, multiplier 1, no forced sync.
            var NextSync = (DateTime.Now).ToLocalTime();
            var SyncFreq = "Never";
            var SyncMultiplier = 1;

            // Try to read the Synch Schedule out of the File
            try
            {
                Log.Add("Parsing Sync Schedule", Log.Stack(), startTime, false, 15);
                BESAPI_Namespace.BESAPIDashboardData syncScheduleDashboard = DashboardData.Get("SyncSchedule");
                JavaScriptSerializer jss = new JavaScriptSerializer();

                if (syncScheduleDashboard != null)
                {
                    // The variable holds JSON whose value field is itself a JSON string with the
                    // key/value list, so it is deserialized twice. A missing value field throws
                    // KeyNotFoundException, which the fatal catch at the end of this block
                    // handles.
                    Dictionary<string, string> data = jss.Deserialize<Dictionary<string, string>>(syncScheduleDashboard.Value);
                    syncSchedule = jss.Deserialize<List<Objects.KeyValuePair>>(data["value"]);
                }

                // Fill in any missing variables
                if (syncSchedule != null)
                {
                    try
                    {
                        // Each of the four keys is read if present, or appended with its default,
                        // so the list saved later holds all four. A value that fails to parse is
                        // swallowed by the empty catch: the default stays, and the bad entry
                        // remains in the list.
                        if (syncSchedule.Where(x => x.Key == "SyncFreq").FirstOrDefault() != null)
                        {
                            SyncFreq = syncSchedule.Where(x => x.Key == "SyncFreq").First().Value;
                        }
                        else
                        {
                            Objects.KeyValuePair kvp = new Objects.KeyValuePair();
                            kvp.Key = "SyncFreq";
                            kvp.Value = SyncFreq;
                            syncSchedule.Add(kvp);
                        }
                    }

                    catch
                    {
                    }

                    if (debugLevel >= 3)
                    {
                        Log.Add("\tSyncFreq = " + SyncFreq, Log.Stack(), startTime, false, 15);
                    }

                    try
                    {
                        if (syncSchedule.Where(x => x.Key == "SyncMultiplier").FirstOrDefault() != null)
                        {
                            // Non-numeric text makes int.Parse throw, leaving the multiplier at 1.
                            SyncMultiplier = int.Parse(syncSchedule.Where(x => x.Key == "SyncMultiplier").First().Value);
                        }
                        else
                        {
                            Objects.KeyValuePair kvp = new Objects.KeyValuePair();
                            kvp.Key = "SyncMultiplier";
                            kvp.Value = SyncMultiplier.ToString();
                            syncSchedule.Add(kvp);
                        }
                    }
                    catch
                    {
                    }
                    if (debugLevel >= 3)
                    {
                        Log.Add("\tSyncMultiplier = " + SyncMultiplier.ToString(), Log.Stack(), startTime, false, 15);
                    }

                    try
                    {
                        if (syncSchedule.Where(x => x.Key == "NextSync").FirstOrDefault() != null)
                        {
                            // DateTime.Parse uses the current culture, reading text that
                            // NextSync.ToString wrote under the culture of the run that saved it.
                            NextSync = DateTime.Parse(syncSchedule.Where(x => x.Key == "NextSync").First().Value);
                        }
                        else
                        {
                            Objects.KeyValuePair kvp = new Objects.KeyValuePair();
                            kvp.Key = "NextSync";
                            kvp.Value = NextSync.ToString();
                            syncSchedule.Add(kvp);
                        }
                    }
                    catch
                    {
                    }
                    if (debugLevel >= 3)
                    {
                        Log.Add("\tNextSync = " + NextSync.ToString(), Log.Stack(), startTime, false, 15);
                    }

                    try
                    {
                        if (syncSchedule.Where(x => x.Key == "SyncNow").FirstOrDefault() != null)
                        {
                            // Boolean.Parse accepts True or False in any case, the forms
                            // bool.ToString writes.
                            syncNow = Boolean.Parse(syncSchedule.Where(x => x.Key == "SyncNow").First().Value);
                        }
                        else
                        {
                            Objects.KeyValuePair kvp = new Objects.KeyValuePair();
                            kvp.Key = "SyncNow";
                            kvp.Value = syncNow.ToString();
                            syncSchedule.Add(kvp);
                        }
                    }
                    catch
                    {
                    }
                    if (debugLevel >= 3)
                    {
                        Log.Add("\tSyncNow=" + syncNow.ToString(), Log.Stack(), startTime, false, 15);
                    }
                }
                else
                {
                    //--- first sunch  
                    syncNow = true;
                    // With no stored schedule, the first run is forced to sync whatever NextSync
                    // holds.
                    if (debugLevel >= 3)
                    {
                        Log.Add("\tSchedule not found force just the first synch SyncNow: " + syncNow.ToString(), Log.Stack(), startTime, false, 15);
                    }
                }


                // If not syncing and not run now, do nothing
                if (syncNow || NextSync <= (DateTime.Now).ToLocalTime())
                {
                    if (debugLevel >= 3)
                    {
                        Log.Add("\tSyncNow=" + syncNow.ToString(), Log.Stack(), startTime, false, 15);
                    }
                    if (debugLevel >= 3)
                    {
                        Log.Add("\tNextSync=" + NextSync.ToString(), Log.Stack(), startTime, false, 15);
                    }
                    // A due run whose frequency is Never and that isn't forced still continues,
                    // but with syncSites false it skips the site sync and only rewrites the
                    // schedule. Example: NextSync 10:00, now 11:00, Hourly, SyncNow False: the run
                    // is due and sites sync.
                    if (!syncNow && SyncFreq.ToLower().Equals("never"))
                    {
                        syncSites = false;
                        if (debugLevel >= 3)
                        {
                            Log.Add("\tSyncFreq=" + SyncFreq.ToString(), Log.Stack(), startTime, false, 15);
                        }

                        if (debugLevel >= 3)
                        {
                            Log.Add("\tJust run to update schedule...", Log.Stack(), startTime, false, 15);
                        }
                    }
                }
                else
                {
                    // Neither due nor forced: Exiting with null releases the mutex but adds no
                    // History entry, so idle runs leave the history unchanged.
                    Log.Add("\tSyncNow=" + syncNow.ToString(), Log.Stack(), startTime, false, 15);
                    Log.Add("\tNextSync=" + NextSync.ToString(), Log.Stack(), startTime, false, 15);
                    Log.Add("\tSchedule not ready, going back to sleep...", Log.Stack(), startTime, false, 15);
                    Exiting(null);
                    return;
                }

            }
            catch (Exception ex)
            {
                var rError = ex.Message;
                for (Exception x = ex.InnerException; x != null; x = x.InnerException)
                {
                    rError = rError + Environment.NewLine + x.Message;
                }

                Log.Add("Fatal Error:" + rError, Log.Stack(ex), startTime, true, 15);
                Exiting("Failed to parse Sync Schedule!");
                return;
            }


            //--- Grab the Guids Table from the Dashboard -------------------------------------------------- 
            List<Objects.GuidTableObject> guidsTable;
            try
            {
                Log.Add("Parsing Guids Table", Log.Stack(), startTime, false, 15);
                BESAPI_Namespace.BESAPIDashboardData guidsTableDashboard = DashboardData.Get("guidsTable");

                // The stored table is used unless cleanGuidsTable is set. In that case, as when no
                // value is stored, an empty table is started. It is encoded twice, like the
                // schedule.
                if (guidsTableDashboard != null && cleanGuidsTable == false)
                {
                    JavaScriptSerializer jss = new JavaScriptSerializer();
                    Dictionary<string, string> data = jss.Deserialize<Dictionary<string, string>>(guidsTableDashboard.Value);
                    guidsTable = jss.Deserialize<List<Objects.GuidTableObject>>(data["value"]);
                    Log.Add("\tDiscovered " + guidsTable.Count.ToString() + " Stored Guids", Log.Stack(), startTime, false, 15);
                }
                else
                {
                    guidsTable = new List<Objects.GuidTableObject>();
                    Log.Add("\tStarting Fresh Guids Table", Log.Stack(), startTime, false, 15);
                }
            }
            catch (Exception ex)
            {
                var rError = ex.Message;
                for (Exception x = ex.InnerException; x != null; x = x.InnerException)
                {
                    rError = rError + Environment.NewLine + x.Message;
                }

                Log.Add("Fatal Error:" + rError, Log.Stack(ex), startTime, true, 15);
                Exiting("Failed to parse Guids Table!");
                return;
            }


            string SyncError = "";

            //--- Set the Global Slave Infrastructure Config object ----------------------------------------------------
            Objects.InfrastructureConfig infraConfig = new Objects.InfrastructureConfig();

            try
            {
                // infraConfig describes the local server for the site sync, built from the same
                // credentials as the dashboard calls.
                infraConfig.credentials = serverIEMCreds;
                infraConfig.credentials.isMaster = false;
                infraConfig.Username = serverIEMCreds.Username;

                infraConfig.Url = serverIEMCreds.Url;
                //Logic checks on the URL
                infraConfig.Url = infraConfig.Url.ToLower();
                if (infraConfig.Url.EndsWith("/api"))
                {
                    infraConfig.Url = infraConfig.Url.Replace("/api", "");
                }
                if (infraConfig.Url.EndsWith("/"))
                {
                    infraConfig.Url = infraConfig.Url.Trim('/');
                }
                // We always use HTTPS 
                infraConfig.Url = infraConfig.Url.Replace("http://", "https://");
            }
            catch (Exception ex)
            {
                var rError = ex.Message;
                for (Exception x = ex.InnerException; x != null; x = x.InnerException)
                {
                    rError = rError + Environment.NewLine + x.Message;
                }

                Log.Add("Fatal Error:" + rError, Log.Stack(ex), startTime, true, 15);
                Exiting("FATAL:  Failed to Process Slaves!");
                return;
            }


            //--- Save the Slave Infrastructure Configs ----------------------------------------------------
            List<Objects.SiteConfig> masterSites = new List<Objects.SiteConfig>();


            //--- Retrieve Bigfix.me server creds  ----------------------------------------------------
            List<Objects.InfrastructureConfig> infrastructureListforBfme = null;
            // The credential list is encoded twice, like the other variables. Without it the run
            // ends, since sites can't be pulled.
            BESAPI_Namespace.BESAPIDashboardData bigfixMeCredsDash = DashboardData.Get("bigfixMeCreds");
            if (bigfixMeCredsDash != null)
            {
               JavaScriptSerializer jssBigfixMe = new JavaScriptSerializer();
               Dictionary<string, string> bigfixMeCredsValue = jssBigfixMe.Deserialize<Dictionary<string, string>>(bigfixMeCredsDash.Value);
               infrastructureListforBfme = jssBigfixMe.Deserialize<List<Objects.InfrastructureConfig>>(bigfixMeCredsValue["value"]);
            }
            else
            {
                Log.Add("Bigfix.me Credentials not set. Cannot start Synch, open the dashbaord and set them", Log.Stack(), startTime, true, 15);
                Exiting("Bigfix.me Credentials not set cannot start Synch");
                return;

            }
            if (infrastructureListforBfme != null && infrastructureListforBfme.Count > 0)
            {
               // Each entry overwrites the same BFMECredentials, so with several entries the last
               // one's URL, user and password are used. An empty list ends the run in the else
               // branch.
               foreach (Objects.InfrastructureConfig infraBigfixMeObject in infrastructureListforBfme)
               {
                   infraConfig.Url = infraConfig.Url.ToLower();

                   BFMECredentials.isMaster = true;
                   BFMECredentials.Url = infraBigfixMeObject.Url;
                   Log.Add("Bigfix.me Url : BFMECredentials.Url : " + BFMECredentials.Url, Log.Stack(), startTime, false, 15);
                   BFMECredentials.Username = infraBigfixMeObject.Username;
                   Log.Add("Bigfix.me Credentials : User name is : " + BFMECredentials.Username, Log.Stack(), startTime, false, 15);
                   BFMECredentials.Password = infraBigfixMeObject.Password;
               }
            }
            else
            {
                Exiting("ERROR:  bigfix.me credentials not set!");
                return;
            }

            //--- Pulling Bigfix.me sites  ----------------------------------------------------
            if (pluginPath != "" && Directory.Exists(pluginPath))
            {
                if (syncSites == true)
                {
                    // Sites gets both credential sets and the plugin folder. A null site list ends
                    // the run before the guids table or the schedule are saved.
                    using (Sites bfmeSites = new Sites(startTime, BFMECredentials, serverIEMCreds, pluginPath, debugLevel))
                    {
                        Log.Add("\tRetrieving BFME sites", Log.Stack(), startTime, false, 15);
                        masterSites = bfmeSites.retrieveBFMESites(guidsTable, true);
                        if (masterSites != null)
                        {
                            Log.Add("\tSynching BFME sites", Log.Stack(), startTime, false, 15);
                            // The guidsTable list passed here is the same one saved below, so the
                            // saved table holds whatever state these calls leave in it.
                            string syncResult = bfmeSites.SyncBFMESites(infraConfig, masterSites, guidsTable);
                            if (!String.IsNullOrEmpty(syncResult))
                            {
                                if (syncResult.ToLower().StartsWith("error:"))
                                {
                                    // An error: result in any case is counted as a warning; the
                                    // run still saves the table and schedule.
                                    SyncError += "Sites Sync Errors; ";
                                }
                            }
                        }
                        else
                        {
                            Exiting("ERROR:  bigfix.me sites cannot be retrieved");
                            return;
                        }
                    }
                }
            }
            else
            {
                // Without the plugin folder no sites are synced, but this counts only as a sync
                // error, and the table and schedule are still saved.
                Log.Add("\tERROR: cannot find the plugin Dir", Log.Stack(), startTime, false, 15);
                SyncError += "Sites Sync Errors; ";
            }

            //--- Update the Guids Table Dashboard ----------------------------------------------------
            try
            {
                Log.Add("Saving Guids State Table", Log.Stack(), startTime, false, 15);
                Log.Add("\tCompressing Guids Table for Saving", Log.Stack(), startTime, false, 15);

                //Save the objects that were updated
                List<Objects.GuidTableObject> saveTable = new List<Objects.GuidTableObject>();
                // Entries with an empty or null guid are dropped before saving. A save result
                // starting with error: is recorded as a warning, and an exception is logged but,
                // unlike a failed schedule save, doesn't end the run.
                foreach (Objects.GuidTableObject guidsObject in guidsTable)
                {
                    if (!String.IsNullOrEmpty(guidsObject.guid))
                    {
                        saveTable.Add(guidsObject);
                    }
                }

                string SaveResult = DashboardData.Save("GuidsTable", saveTable, serverIEMCreds, startTime, debugLevel);

                if (!String.IsNullOrEmpty(SaveResult))
                {
                    if (SaveResult.ToLower().StartsWith("error:"))
                    {
                        SyncError += "Guids Table Errors; ";
                    }
                }
            }
            catch (Exception ex)
            {
                var rError = ex.Message;
                for (Exception x = ex.InnerException; x != null; x = x.InnerException)
                {
                    rError = rError + Environment.NewLine + x.Message;
                }

                Log.Add("Error:  " + rError, Log.Stack(ex), startTime, true, 15);
            }


            //--- Update the Next Schedule -------------------------------------------------- 
            try
            {
                Log.Add("Updating Sync Schedule", Log.Stack(), startTime, false, 15);
                // A regular run moves NextSync on by one period from its stored value, while a
                // forced run keeps the stored NextSync so the schedule isn't shifted. Example:
                // Daily, multiplier 1, stored Mon 08:00, run Mon 09:00 gives Tue 08:00.
                var tmpNextSync = getNextSchedule(NextSync, SyncFreq, SyncMultiplier);
                if (syncNow == false)
                {
                    NextSync = tmpNextSync;
                }

                var CurTime = (DateTime.Now).ToLocalTime();
                // If NextSync is still past and more than one period behind, it restarts from now.
                // Example: Daily, multiplier 1, stored Mon 08:00, run Fri 09:00: Tue 08:00 is 3
                // days 1 hour behind, so it becomes Sat 09:00. For Never the check is always true,
                // so any past NextSync restarts from now.
                if ((NextSync < CurTime) && isBiggerThenSynchFreq(CurTime.Subtract(NextSync), SyncFreq, SyncMultiplier))
                {
                    NextSync = getNextSchedule(CurTime, SyncFreq, SyncMultiplier);
                }
                if (syncSchedule != null)
                {
                    //update nextsync
                    if (syncSchedule.Where(x => x.Key == "NextSync").FirstOrDefault() != null)
                    {
                        // The matching entry is changed in place, so syncSchedule holds the new
                        // value.
                        syncSchedule.Where(x => x.Key == "NextSync").First().Value = NextSync.ToString();
                    }
                    else
                    {
                        Objects.KeyValuePair kvp = new Objects.KeyValuePair();
                        kvp.Key = "NextSync";
                        kvp.Value = NextSync.ToString();
                        syncSchedule.Add(kvp);
                    }
                    if (debugLevel >= 2)
                    {
                        Log.Add("\tNextSync = " + NextSync.ToString(), Log.Stack(), startTime, false, 15);
                    }

                    //update synchnow
                    if (syncNow)
                    {
                        // A forced sync is used up: SyncNow is saved as False, so the next run
                        // follows the schedule.
                        if (syncSchedule.Where(x => x.Key == "SyncNow").FirstOrDefault() != null)
                        {
                            syncSchedule.Where(x => x.Key == "SyncNow").First().Value = (false).ToString();
                        }
                        else
                        {
                            Objects.KeyValuePair kvp = new Objects.KeyValuePair();
                            kvp.Key = "SyncNow";
                            kvp.Value = (false).ToString();
                            syncSchedule.Add(kvp);
                        }
                        if (debugLevel >= 2)
                        {
                            Log.Add("\tSyncNow = " + (false).ToString(), Log.Stack(), startTime, false, 15);
                        }
                    }
                }
                else
                {
                    if (debugLevel >= 2)
                    {
                        Log.Add("\tSynch schedule Not found in db add it..." + NextSync.ToString(), Log.Stack(), startTime, false, 15);
                    }
                    //first init of the the synch schedule
                    syncSchedule = new List<Objects.KeyValuePair>();
                    // First run: all four keys are written, with SyncNow False, since this run was
                    // the forced first sync.
                    Objects.KeyValuePair kvp = new Objects.KeyValuePair();
                    kvp.Key = "SyncFreq";
                    kvp.Value = SyncFreq;
                    syncSchedule.Add(kvp);
                    Objects.KeyValuePair kvp1 = new Objects.KeyValuePair();
                    kvp1.Key = "SyncMultiplier";
                    kvp1.Value = SyncMultiplier.ToString();
                    syncSchedule.Add(kvp1);
                    Objects.KeyValuePair kvp2 = new Objects.KeyValuePair();
                    kvp2.Key = "NextSync";
                    kvp2.Value = NextSync.ToString();
                    syncSchedule.Add(kvp2);
                    Objects.KeyValuePair kvp3 = new Objects.KeyValuePair();
                    kvp3.Key = "SyncNow";
                    kvp3.Value = (false).ToString();
                    syncSchedule.Add(kvp3);
                }


                // A save result starting with error: is raised as an exception, and the catch ends
                // the run as fatal. Log.SaveLog is called only when sites were synced, not on runs
                // that only update the schedule.
                string updateSched = DashboardData.Save("SyncSchedule", syncSchedule, serverIEMCreds, startTime, debugLevel);
                if (!String.IsNullOrEmpty(updateSched) && updateSched.ToLower().StartsWith("error:"))
                {
                    throw new Exception(updateSched);
                }
                Log.Add("\tUpdate Complete!", Log.Stack(), startTime, false, 15);
                if (syncSites == true)
                {
                    Log.SaveLog(startTime);
                }
            }
            catch (Exception ex)
            {
                var rError = ex.Message;
                for (Exception x = ex.InnerException; x != null; x = x.InnerException)
                {
                    rError = rError + Environment.NewLine + x.Message;
                }

                Log.Add("Error:" + rError, Log.Stack(ex), startTime, true, 15);
                Exiting("FATAL:  Failed to update Sync Next Schedule!");
                return;
            }

            // The run is summarized as successful only if no stage added to SyncError; this text
            // becomes the History entry.
            if (SyncError == "")
            {
                SyncError += "Scheduled Sync; Successful!";
            }
            else
            {
                SyncError += "Scheduled Sync; Warnings/Errors Discovered!";
            }
            Exiting(SyncError);
        }

        /// <summary>
        /// Installs in order: the custom site, dashboard files, besdomain files, then install
        /// fixlets. If either of the first two fails it returns false and the caller ends the run;
        /// the last two only log a warning. A result counts as failed when it starts with error: in
        /// any case.
        /// </summary>
        private static Boolean ImportBFMESynchFiles()
        {


            using (Install ibfme = new Install(startTime, serverIEMCreds, debugLevel))
            {
                Log.Add("\tInstalling necessary files ", Log.Stack(), startTime, false, 15);
                string result = ibfme.createBigfixMeSyncSite();
                if (!String.IsNullOrEmpty(result) && result.ToLower().StartsWith("error:"))
                {
                    Log.Add(" FATAL: cannot create BigfixMe Sync custom site nothing can be done!", Log.Stack(), startTime, true, 15);
                    return false;
                }
                Log.Add("\tPutting  dashboard files ", Log.Stack(), startTime, false, 15);
                result = ibfme.importBigfixMeSyncFiles(pluginPath + "\\dashboard", false);
                if (!String.IsNullOrEmpty(result) && result.ToLower().StartsWith("error:"))
                {
                    Log.Add("FATAL: cannot import BigfixMe Sync dashboard files nothing can be done!", Log.Stack(), startTime, true, 15);
                    return false;
                }

                // Because the dashboard files were just imported, any pending upgrade request is
                // cleared in memory and in the registry.
                if (upgradeDashboardFiles == true)
                {
                    upgradeDashboardFiles = false;
                    setBFMERegistryKey("UpdateDashboardFiles", "false");
                }

                Log.Add("\tPutting  besdomain files ", Log.Stack(), startTime, false, 15);
                result = ibfme.importBigfixMeSyncFiles(pluginPath + "\\besdomain", false);
                if (!String.IsNullOrEmpty(result) && result.ToLower().StartsWith("error:"))
                { 
                    Log.Add("Warning: Cannot import besdomain files import them manually from : " + pluginPath + "\\besdomain", Log.Stack(), startTime, true, 15);
                }
                Log.Add("\tImporting  install fixlets", Log.Stack(), startTime, false, 15);
                result = ibfme.importInstallFixlets(pluginPath);
                if (!String.IsNullOrEmpty(result) && result.ToLower().StartsWith("error:"))
                {
                    Log.Add(" Warning: Cannot import configuration fixlets import them manually from: " + pluginPath, Log.Stack(), startTime, true, 15);

                }

            }
            return true;
        }
        /// <summary>
        /// Opens the plugin key for writing, the Wow6432Node path first and then the plain path;
        /// when neither exists, nothing is written or logged. The value is stored as a string,
        /// matching how Main reads it back through ToString.
        /// </summary>
        private static void setBFMERegistryKey(string keyName, string keyValue)
        {
            string path = @"SOFTWARE\Wow6432Node\BigFix\Enterprise Server\Applications\bigfixMeSync";
            RegistryKey myKey = Registry.LocalMachine;
            myKey = myKey.OpenSubKey(path, true);

            if (myKey == null)
            {
                myKey = Registry.LocalMachine;
                path = @"SOFTWARE\BigFix\Enterprise Server\Applications\bigfixMeSync";
                myKey = myKey.OpenSubKey(path, true);
            }

            if (myKey != null)
            {
                try
                {
                    myKey.SetValue(keyName, keyValue, RegistryValueKind.String);
                    myKey.Close();
                }
                catch (Exception ex)
                {
                    myKey.Close();
                    REST.Log.Add("WARNING: cannot set  registry " + keyName + " to false ex: " + ex.StackTrace, REST.Log.Stack(ex), startTime, true, 15);
                }
            }
        }

        /// <summary>
        /// Tells whether timeSpan is longer than one sync period of synchMultiplier units; months
        /// count as 30 days. Never always counts as longer, and an unknown frequency never does.
        /// Example: Weekly with multiplier 2 and 15 days gives true.
        /// </summary>
        private static Boolean isBiggerThenSynchFreq(TimeSpan timeSpan, string SyncFreq, int synchMultiplier)
        {

            switch (SyncFreq.ToLower())
            {
                case "never":
                    {
                        return true;
                    }

                case "hourly":
                    {
                        return timeSpan.TotalHours > synchMultiplier;
                    }

                case "daily":
                    {
                        return timeSpan.TotalDays > synchMultiplier;
                    }

                case "weekly":
                    {
                        return timeSpan.TotalDays > (7 * synchMultiplier);
                    }

                case "monthly":
                    {
                        return timeSpan.TotalDays > ((30 * synchMultiplier));
                    }
            }
            return false;
        }
        /// <summary>
        /// Returns NextSync moved on by one period, with frequency names matched in any case. Never
        /// moves by days like Daily. Monthly uses AddMonths, which clamps to the month's last day
        /// (Jan 31 plus one month gives the end of February). An unknown frequency returns the date
        /// unchanged.
        /// </summary>
        private static DateTime getNextSchedule(DateTime NextSync, string SyncFreq, int SyncMultiplier)
        {

            int multiplier = SyncMultiplier;
            switch (SyncFreq.ToLower())
            {
                case "never":
                    {
                        NextSync = NextSync.AddDays(multiplier);
                        break;
                    }

                case "hourly":
                    {
                        NextSync = NextSync.AddHours(multiplier);
                        break;
                    }

                case "daily":
                    {
                        NextSync = NextSync.AddDays(multiplier);
                        break;
                    }

                case "weekly":
                    {
                        NextSync = NextSync.AddDays((7 * multiplier));
                        break;
                    }

                case "monthly":
                    {
                        NextSync = NextSync.AddMonths(multiplier);
                        break;
                    }
            }
            return NextSync;
        }
        /// <summary>
        /// Ends a run: releases the instance mutex, then records msg in History unless msg is null.
        /// ReleaseMutex throws when the calling thread doesn't own the mutex; that is logged, and
        /// the message is still recorded.
        /// </summary>
        private static void Exiting(string msg = "bigfixMeSync Successful!")
        {
            try
            {
                SingleInstanceMutex.ReleaseMutex();
            }
            catch (Exception ex)
            {
                var rError = ex.Message;
                for (Exception x = ex.InnerException; x != null; x = x.InnerException)
                {
                    rError = rError + Environment.NewLine + x.Message;
                }

                Log.Add("Error:  " + rError, Log.Stack(ex), startTime, true, 15);
            }

            if (msg != null)
            {
                addHistory(msg);
            }

        }


        /// <summary>
        /// Reads the stored History list, drops repeated keys, trims it to keepLogs minus one, adds
        /// an entry keyed by the current local time and saves the list newest first. Example:
        /// keepLogs 15 and 20 stored entries: the first 14 after sorting are kept, plus the new
        /// one, 15 in all.
        /// </summary>
        private static void addHistory(string message)
        {

            // Read in history
            BESAPI_Namespace.BESAPIDashboardData histDash = DashboardData.Get("History");

            List<Objects.KeyValuePair> histDashboard;
            if (histDash != null)
            {
                JavaScriptSerializer histValues = new JavaScriptSerializer();
                Dictionary<string, string> histData = histValues.Deserialize<Dictionary<string, string>>(histDash.Value);
                // Encoded twice, like the other variables; a null list is replaced by an empty
                // one.
                histDashboard = histValues.Deserialize<List<Objects.KeyValuePair>>(histData["value"]);
                if (histDashboard == null)
                {
                    histDashboard = new List<Objects.KeyValuePair>();
                }
                else
                {
                    // Sorting by key makes equal keys adjacent, which is what the duplicate check
                    // below relies on. The order is that of the time the key names.
                    histDashboard = histDashboard.OrderByDescending(x => historyTime(x.Key)).ToList();
                }
                List<Objects.KeyValuePair> newHistory = new List<Objects.KeyValuePair>();

                Objects.KeyValuePair last = null;
                foreach (Objects.KeyValuePair hist in histDashboard)
                {
                    // Of a run of equal adjacent keys only the first is kept.
                    if (last != null)
                    {
                        if (hist.Key != last.Key)
                        {
                            newHistory.Add(hist);
                        }
                    }
                    else
                    {
                        newHistory.Add(hist);
                    }

                    last = hist;
                }

                histDashboard = newHistory;
                // Trim History to keepLogs
                if (histDashboard.Count >= keepLogs)
                {
                    // The range stops one short of keepLogs to leave room for the entry added
                    // below.
                    histDashboard = histDashboard.GetRange(0, (keepLogs - 1));
                }

                // Add new item
                Objects.KeyValuePair newHist = new Objects.KeyValuePair();
                // The key is the local time with a 24-hour HH hour followed by the AM/PM
                // designator.
                newHist.Key = (DateTime.Now).ToLocalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                newHist.Value = message;
                histDashboard.Add(newHist);
            }
            else
            {
                Log.Add("First run : create History dash value", Log.Stack(), startTime, false, 15);
                histDashboard = new List<Objects.KeyValuePair>();

                Objects.KeyValuePair newHist = new Objects.KeyValuePair();
                newHist.Key = (DateTime.Now).ToLocalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                newHist.Value = message;
                histDashboard.Add(newHist);
            }

            // Re-Save History
            DashboardData.Save("History", histDashboard.OrderByDescending(x => historyTime(x.Key)).ToList(), serverIEMCreds, startTime, debugLevel);

        }

        /// <summary>
        /// The time a history key names, read as it was written; a key that is not a time sorts
        /// last.
        /// </summary>
        private static DateTime historyTime(string key)
        {
            DateTime time;
            // On failure TryParse sets time to DateTime.MinValue, the value that ends up last in a
            // descending sort; parsing follows the current culture.
            DateTime.TryParse(key, out time);
            return time;
        }
    }
}
