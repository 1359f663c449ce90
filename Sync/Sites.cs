/*
 * Mirrors the contents of catalogue sites, read from a downloaded XML file cached under the plugin
 * folder, onto custom sites of a server reached through a REST client. It keeps what it synced in
 * named dashboard-data records on that server. SyncBFMESites drives the run: for each catalogue
 * site mapped in the stored site list, it finds or creates the server site and passes both to
 * SyncBFMESiteContents. That method uploads dashboard files first, then adds, updates or prunes
 * fixlets, tasks and analyses by comparing catalogue IDs, old version IDs and modification text
 * with the tagged server items and the stored records. When the download fails but a cached file
 * exists, the instance switches to offline mode: the content and file records are not saved and
 * site-wide pruning is skipped. Status strings starting with error, failed, warning or successful
 * decide the summary each caller returns.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Web;
using Ionic.Zip;
using Sync.Objects;
using REST.BESAPI_Namespace;
using REST;
using System.Xml;
using System.Net.Security;
using System.Web.Script.Serialization;
using REST.BES_Namespace;
using System.Xml.Serialization;
using System.Text;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
namespace Sync
{
    /// <summary>
    /// The instance carries state between calls. The offline flag set by a failed download is read
    /// by the later sync steps, and nothing in the class clears it, so an instance that went
    /// offline stays offline for all its remaining calls.
    /// </summary>
    public class Sites : IDisposable
    {
        // These are initialized in the constructor so the dispose method wont fail
        REST.Credentials serverIEMCreds;
        /// <summary>
        /// Credentials for the catalogue side. Its Url is the base of the download request, the
        /// base of the resource URLs built for sites and items, and the text tested for localhost
        /// to pick the alternate download and dashboard paths.
        /// </summary>
        REST.Credentials BFMECreds;
        /// <summary>
        /// Root folder for the cached catalogue file and for the cache\dashboard\&lt;BFME_ID&gt;
        /// folders that hold extracted dashboard files; paths are joined with backslashes.
        /// </summary>
        string pluginPath;
        /// <summary>
        /// Path of the cached catalogue XML. retrieveAllFromBigfixMe rewrites it after a good
        /// download, and retrieveBFMESites and retrieveBFMESiteContents both load it from disk
        /// rather than from the response.
        /// </summary>
        string xmlBFMEFile;
        /// <summary>
        /// Set only by retrieveAllFromBigfixMe, when the download fails but a cached file exists.
        /// While true, the content, file and stored-content saves are skipped, stale dashboards and
        /// content are not pruned, and retrieveDashboard accepts an existing cache folder in place
        /// of a download.
        /// </summary>
        bool offlineSynch;
        public void Dispose()
        {

        }
        /// <summary>
        /// Replaced in the constructor by its argument, so an instance built without groups holds
        /// null here rather than the empty list from this initializer.
        /// </summary>
        public List<GroupMatch> globalGroups = new List<GroupMatch>();
        /// <summary>
        /// Passed unchanged to every Log.Add and every dashboard-data save; the constructor
        /// overwrites this initial value.
        /// </summary>
        public DateTime startTime = DateTime.Now.ToUniversalTime();
        /// <summary>
        /// Gates extra log lines: level 2 and up adds success messages, 3 and up adds per-item
        /// discovery messages. The default of 10 logs all of them.
        /// </summary>
        Int32 debugLevel = 10;
        /// <summary>
        /// Only stores its arguments and does no network or file work. serverIEMCredentials is used
        /// for every dashboard-data save and for the pruning deletes, while the
        /// InfrastructureConfig passed to the sync methods carries the credentials for site and
        /// content calls. The cache file path is pluginPath followed by \AllBigfixMe.xml.
        /// </summary>
        public Sites(DateTime StartTime, REST.Credentials BFMECredentials, REST.Credentials serverIEMCredentials, string PluginPath, Int32 DebugLevel = 10, List<GroupMatch> globalComputerGroups = null)
        {
            this.serverIEMCreds = serverIEMCredentials;
            this.BFMECreds = BFMECredentials;
            this.startTime = StartTime;
            this.debugLevel = DebugLevel;
            this.globalGroups = globalComputerGroups;
            pluginPath = PluginPath;
            xmlBFMEFile = pluginPath + "\\AllBigfixMe.xml";
        }
        #region SiteSync

        /// <summary>
        /// Returns an empty string when no mapped site ended with an error or failed status and the
        /// server site list could be read; otherwise it returns text starting with "ERROR:". A
        /// catalogue site is synced only if the stored site list has an entry with the same name
        /// and a non-empty SlaveSite. Statuses and timestamps are written onto the catalogue
        /// records, and the whole list is saved back after the loop, so the mapping carries into
        /// the next run.
        /// </summary>
        public string SyncBFMESites(InfrastructureConfig serverIEM, List<Sync.Objects.SiteConfig> BFMESites, List<Sync.Objects.GuidTableObject> guidsTable)
        {
            string returnMsg = "";
            try
            {
                Console.WriteLine("--------------------------------------------------------------------");

                Log.Add("START SyncSites", Log.Stack(), startTime, false, 15);
                List<Sync.Objects.SiteConfig> bfmeSites;
                List<Sync.Objects.SiteConfig> storedBfmeSites = null;

                // StoredData BFME
                if (BFMESites != null && BFMESites.Count > 0)
                {
                    // Sites supplied by the caller are used as given. Only a null or empty list
                    // triggers a fresh catalogue read, done without contents, which
                    // SyncBFMESiteContents then loads per site.
                    bfmeSites = BFMESites;
                }
                else
                {
                    Log.Add("No sites retrieved on BFME try to recover the situation...", Log.Stack(), startTime, false, 15);
                    bfmeSites = retrieveBFMESites(guidsTable, false);
                }
                Log.Add("Discovered " + bfmeSites.Count + " Total Sites Subscribed on bigfix.me", Log.Stack(), startTime, false, 15);
                // The stored value is JSON twice over: an object whose "value" key holds a second
                // JSON string with the SiteConfig list, hence the two deserialise steps. With no
                // stored entry, storedBfmeSites stays null and the loop below only logs each site.
                Log.Add("Reading BigfixMeSites Dashboard var ", Log.Stack(), startTime, false, 15); BESAPIDashboardData dashboard = REST.DashboardData.Get("BigfixMeSites");
                if (dashboard != null)
                {
                    JavaScriptSerializer ser = new JavaScriptSerializer();
                    Dictionary<string, string> deserializedData = ser.Deserialize<Dictionary<string, string>>(dashboard.Value);
                    storedBfmeSites = ser.Deserialize<List<SiteConfig>>(deserializedData["value"]);
                }

                Log.Add("\tRetreive IEM custom sites", Log.Stack(), startTime, false, 15);
                bool someSyncErrors = false;
                if (bfmeSites != null && returnMsg == "")
                {
                    foreach (Sync.Objects.SiteConfig masterBFMESite in bfmeSites)
                    {
                        Log.Add("BFME_" + masterBFMESite.Site + " : ------ START  Synchronize ------", Log.Stack(), startTime, false, 15);
                        if (storedBfmeSites != null)
                        {
                            // Catalogue and stored entries are matched by exact Site name only, so
                            // a renamed catalogue site falls to the prompt status further down.
                            SiteConfig storedBFMESite = storedBfmeSites.Find(x => x.Site == masterBFMESite.Site);
                            if (storedBFMESite != null && storedBFMESite.SlaveSite != null && storedBFMESite.SlaveSite != "")
                            {

                                Log.Add("BFME_" + masterBFMESite.Site + " : Found BFME site in stored data set the corresponding bigfix site : " + storedBFMESite.SlaveSite, Log.Stack(), startTime, false, 15);
                                string IEMSiteName = storedBFMESite.SlaveSite.Trim();
                                // Copying the trimmed mapping onto the live record matters because
                                // bfmeSites, not storedBfmeSites, is what gets saved after the
                                // loop. Records read fresh from the catalogue carry no mapping of
                                // their own.
                                masterBFMESite.SlaveSite = storedBFMESite.SlaveSite.Trim();
                                // The server's custom-site list is fetched again for each mapped
                                // catalogue site. A site created in an earlier iteration is
                                // therefore found by name and not created twice when two catalogue
                                // sites map to the same server site. A null result means the
                                // request failed.
                                serverIEM.Sites = retrieveIEMSites(serverIEM.credentials);
                                Log.Add("BFME_" + masterBFMESite.Site + " : Synching  with  IEM site " + IEMSiteName, Log.Stack(), startTime, false, 15);
                                if (serverIEM.Sites != null)
                                {
                                    bool foundSite = false;

                                    foreach (Sync.Objects.SiteConfig slaveIEMSite in serverIEM.Sites)
                                    {
                                        // Names are compared exactly, against the trimmed stored
                                        // name, and the first match ends the search.
                                        if (slaveIEMSite.Site == IEMSiteName)
                                        {
                                            if (debugLevel >= 2)
                                            {
                                                Log.Add("BFME_" + masterBFMESite.Site + " : Corresponding IEM Site : " + slaveIEMSite.Site + " already exists.", Log.Stack(), startTime, false, 15);
                                            }
                                            foundSite = true;
                                            // The list entry carries only the name and resource
                                            // URL, so the full site is fetched and its first item
                                            // replaces siteObject. SyncSingleBFMESite reads, and
                                            // may PUT back, this current copy including its
                                            // description.
                                            REST.RESTResult r = REST.RESTAPI.getREST(slaveIEMSite.resourceURL, serverIEM.credentials);
                                            if (!r.isError)
                                            {
                                                slaveIEMSite.siteObject = (Site)r.bes.Items[0];
                                                masterBFMESite.Status = SyncSingleBFMESite(slaveIEMSite, masterBFMESite, serverIEM, true, guidsTable);
                                                // Timestamps are the current UTC time as
                                                // month/day/year text, the format shared by every
                                                // lastSync field in this class.
                                                masterBFMESite.lastSync = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                                            }
                                            else
                                            {
                                                Log.Add("BFME_" + masterBFMESite.Site + " : ERROR:  Unable to retrieve IEM site object." + Environment.NewLine + r.ErrorMessage, Log.Stack(), startTime, true, 15);
                                                masterBFMESite.Status = "Failed:  Unable to retrieve info for IEM Site :" + IEMSiteName;
                                                masterBFMESite.lastSync = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                                            }


                                            break;
                                        }
                                    }
                                    // No server site has the mapped name, so one is created under
                                    // that name; the catalogue site keeps its own name and
                                    // mapping.
                                    if (!foundSite)
                                    {
                                        SiteConfig site = new SiteConfig();
                                        site.Site = IEMSiteName;
                                        // The new server site gets a site object of its own, so
                                        // the catalogue object keeps its name.
                                        site.siteObject = new Site();
                                        site.siteObject.Name = IEMSiteName;

                                        Log.Add("BFME_" + masterBFMESite.Site + " : Corresponding IEM custom Site not found adding : " + IEMSiteName, Log.Stack(), startTime, false, 15);
                                        masterBFMESite.Status = SyncSingleBFMESite(site, masterBFMESite, serverIEM, false, guidsTable);
                                        masterBFMESite.lastSync = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                                    }
                                    // Stamped after every mapped site, so its final value is the
                                    // time the last site was handled.
                                    serverIEM.lastSync = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                                    // Only statuses starting with error or failed, in any case,
                                    // count as sync errors. Warning and successful results leave
                                    // the return value empty.
                                    if (masterBFMESite.Status.ToLower().StartsWith("error") || masterBFMESite.Status.ToLower().StartsWith("failed"))
                                    {
                                        if (!someSyncErrors)
                                        {
                                            someSyncErrors = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // Without a site list no mapped site can be resolved, so both
                                    // branches stop the loop for all remaining sites, whose
                                    // statuses stay untouched. The save after the loop still runs.
                                    Log.Add("BFME_" + masterBFMESite.Site + " : ERROR:  Unable to retrieve IEM custom Sites from " + serverIEM.Url, Log.Stack(), startTime, true, 15);
                                    if (someSyncErrors)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        someSyncErrors = true;
                                        break;
                                    }
                                }

                                // someSyncErrors carries over from earlier sites, so after one
                                // failure the completion line is not logged for any later site
                                // either.
                                if (!someSyncErrors)
                                {
                                    Log.Add("BFME_" + masterBFMESite.Site + " : Sync execution complete!", Log.Stack(), startTime, false, 15);
                                }
                                if (masterBFMESite.Status == null)
                                {
                                    masterBFMESite.Status = "Warning:  No sync occured for BFME site " + masterBFMESite.Site;
                                    masterBFMESite.lastSync = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                                }
                            }
                            else
                            {
                                // Unmapped catalogue sites are left unsynced and flagged so that a
                                // server site can be chosen for them. The flag is saved with the
                                // rest of the list.
                                Log.Add("BFME_" + masterBFMESite.Site + " : Not Found in stored  data. It willnot synched, just displayed to choose corresponding IEM site ", Log.Stack(), startTime, false, 15);
                                masterBFMESite.Status = "Indicate Bigfix custom site to synch the content";
                            }
                        }



                        Log.Add("BFME_" + masterBFMESite.Site + " : ------ END  Synchronize ------", Log.Stack(), startTime, false, 15);
                    }
                    // Saving sites info
                    Log.Add("\tSaving BFME dashboard info after site sync !", Log.Stack(), startTime, false, 15); string status = REST.DashboardData.Save("BigfixMeSites", bfmeSites.ToList(), serverIEMCreds, startTime, debugLevel);
                    if (!string.IsNullOrEmpty(status) && status.ToLower().StartsWith("error:"))
                    {
                        Log.Add("Error saving BFME sites after synch:  " + status, Log.Stack(), startTime, true, 15);
                    }
                }
                Log.Add("DONE SyncBFMESites", Log.Stack(), startTime, false, 15);
                if (someSyncErrors)
                {
                    returnMsg = "ERROR:  We experienced some Sync errors, see logs for details.";
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                // Messages of every nested inner exception are joined line by line for the log;
                // the caller gets only the fixed error text below.
                for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                    msg += Environment.NewLine + ex1.Message;
                Log.Add("Error:" + msg, Log.Stack(ex), startTime, true, 15);

                returnMsg = "ERROR:  Sites Sync Errors; ";

            }

            return returnMsg;
        }

        /// <summary>
        /// With updateSlaveSite true the server site already exists: its description is refreshed
        /// when needed, the contents are synced, and the contents result is returned. With false
        /// the site is created by POST to /api/sites, and contents are synced only if creation
        /// succeeded; otherwise a "Failed:" status is returned. The create path works on a new
        /// SiteConfig built from the response, so the slaveIEMSite object the caller passed in is
        /// not modified.
        /// </summary>
        private string SyncSingleBFMESite(SiteConfig slaveIEMSite, SiteConfig masterBFMESite, InfrastructureConfig serverIEM, bool updateSlaveSite, List<Sync.Objects.GuidTableObject> guidsTable)
        {
            string returnMsg = "";

            Log.Add(slaveIEMSite.Site + ": Start synch with BFME site : " + masterBFMESite.Site, Log.Stack(), startTime, false, 15);

            if (updateSlaveSite)
            {
                // The description is updated only when the server text exists and does not already
                // contain the catalogue description. An empty catalogue description is contained
                // in any text, so it never triggers an update. Example: server text "Patches" and
                // catalogue text "Tools" become "Patches", a line naming the catalogue site, a
                // blank line, a tab and "Tools".
                if (slaveIEMSite.siteObject != null && slaveIEMSite.siteObject.Description != null && !slaveIEMSite.siteObject.Description.Contains(masterBFMESite.siteObject.Description))
                {
                    if (debugLevel >= 2)
                    {
                        Log.Add(slaveIEMSite.Site + ": Updating site description", Log.Stack(), startTime, false, 15);
                    }

                    // A description that already mentions "<site> Content" is not extended, yet
                    // the site object is still PUT back below.
                    if (!slaveIEMSite.siteObject.Description.Contains(masterBFMESite.Site + " Content" ))
                    {
                        slaveIEMSite.siteObject.Description = slaveIEMSite.siteObject.Description + "\r\nSynched with bigfix.me site: " + masterBFMESite.Site + " : \r\n\r\n\t " + masterBFMESite.siteObject.Description + "\r\n\r\n";
                    }
                    // ItemsElementName is matched to Items by position and tells the XML
                    // serializer which element name to write for each object; here the single item
                    // is written as a Site element.
                    BES body = new BES();
                    body.Items = new object[] { slaveIEMSite.siteObject };

                    ItemsChoiceType2[] ItemsElementName = new ItemsChoiceType2[1];
                    ItemsElementName[0] = ItemsChoiceType2.Site;
                    body.ItemsElementName = ItemsElementName;

                    // The PUT goes to the resource URL from the site list, which retrieveIEMSites
                    // rewrote to https.
                    RESTResult r = REST.RESTAPI.putREST(slaveIEMSite.resourceURL, serverIEM.credentials, body);
                    if (!r.isError)
                    {
                        if (debugLevel >= 2)
                        {
                            Log.Add(slaveIEMSite.Site + ": Description Update Successful!", Log.Stack(), startTime, false, 15);
                        }
                        returnMsg = "Successful:  Updated";

                    }
                    else
                    {
                        Log.Add(slaveIEMSite.Site + ": ERROR:  Unable to update description to IEM site. " + slaveIEMSite.resourceURL + Environment.NewLine + r.ErrorMessage, Log.Stack(), startTime, true, 15);
                        returnMsg = "Failed:  Unable to update description to IEM site.";

                    }
                }
                else
                {
                    returnMsg = "Successful:  Matches";
                }
                Log.Add(slaveIEMSite.Site + ":  IEM custom site exists start synch contents", Log.Stack(), startTime, false, 15);

                return SyncBFMESiteContents(slaveIEMSite, masterBFMESite, serverIEM, guidsTable);

            }
            else
            {
                Log.Add(slaveIEMSite.Site + ": Adding Site on IEM", Log.Stack(), startTime, false, 15);
                // A fresh Site is posted rather than the catalogue object, so only the name,
                // description and domain are sent. For catalogue sites read by retrieveBFMESites,
                // the domain is a fixed value.
                REST.BES_Namespace.Site siteToPost = new REST.BES_Namespace.Site();
                siteToPost.Name = slaveIEMSite.siteObject.Name;
                // The serializer escapes the catalogue text in the XML body.
                siteToPost.Description = "\r\nSynched with bigfix.me site:" + masterBFMESite.Site + " : \r\n\t " + masterBFMESite.siteObject.Description + "\r\n\r\n";
                siteToPost.Domain = masterBFMESite.siteObject.Domain;
                siteToPost.ToXML();

                BES body = new BES();
                body.Items = new object[] { siteToPost };

                ItemsChoiceType2[] ItemsElementName = new ItemsChoiceType2[1];
                ItemsElementName[0] = ItemsChoiceType2.Site;
                body.ItemsElementName = ItemsElementName;

                // On success the created site comes back as a BESAPICustomSite, whose Resource and
                // Name seed the new record below.
                RESTResult r = REST.RESTAPI.postREST("/api/sites", serverIEM.credentials, body);

                if (!r.isError)
                {
                    Log.Add(slaveIEMSite.Site + ": IEM site added Successful!", Log.Stack(), startTime, false, 15);
                    BESAPICustomSite site = (BESAPICustomSite)r.besapi.Items[0];
                    if (site != null)
                    {
                        slaveIEMSite = new Objects.SiteConfig();
                        slaveIEMSite.resourceURL = site.Resource;
                        slaveIEMSite.Site = site.Name;
                        slaveIEMSite.siteObject = siteToPost;
                        // The new record is appended to serverIEM.Sites and keeps siteToPost as
                        // its site object. Its Name is what every content and file URL in the
                        // contents sync is built from.
                        serverIEM.Sites.Add(slaveIEMSite);
                        returnMsg = "Successful:  Added";
                    }
                    else
                    {
                        Log.Add(slaveIEMSite.Site + ": ERROR:  Unable to create IEM site." + Environment.NewLine + r.ErrorMessage, Log.Stack(), startTime, true, 15);
                        returnMsg = "Failed: Unable to create IEM site.";
                    }
                }
                else
                {
                    Log.Add(slaveIEMSite.Site + ": ERROR:  Unable to create IEM site." + Environment.NewLine + r.ErrorMessage, Log.Stack(), startTime, true, 15);
                    returnMsg = "Failed: Unable to create IEM site.";
                }
                // Contents are synced only after a successful create, because every content URL is
                // built from the server site's name.
                if (returnMsg.StartsWith("Successful"))
                {
                    Log.Add(slaveIEMSite.Site + ": Created , Start synch content", Log.Stack(), startTime, true, 15);

                    return SyncBFMESiteContents(slaveIEMSite, masterBFMESite, serverIEM, guidsTable);
                }
                else
                {
                    Log.Add(slaveIEMSite.Site + ": ERROR Unable to create bigfix site to synch BFME site : " + masterBFMESite, Log.Stack(), startTime, true, 15);
                    return returnMsg;
                }
            }
        }

        #endregion

        #region Retrieve BFME and IEM objects

        /// <summary>
        /// Lists the server's sites and keeps only custom ones, picked by the text of each item's
        /// ToString, as records holding a name and resource URL; site objects are not loaded here.
        /// Any failure, including an error response turned into an exception, is logged and returns
        /// null, which SyncBFMESites treats as an unreachable server.
        /// </summary>
        private List<SiteConfig> retrieveIEMSites(REST.Credentials credentials)
        {
            string server = credentials.Url;

            try
            {

                Log.Add("\tReading IEM custome Sites from " + server, Log.Stack(), startTime, false, 15);
                List<Sync.Objects.SiteConfig> list = new List<Sync.Objects.SiteConfig>();
                RESTResult r = REST.RESTAPI.getREST("/api/sites", credentials);
                if (r.isError)
                    throw new System.Exception(r.ErrorMessage);
                else if (r.besapi.Items != null)
                {
                    foreach (object item in r.besapi.Items)
                    {
                        if (item.ToString().Contains("BESAPICustomSite"))
                        {
                            Sync.Objects.SiteConfig site = new Sync.Objects.SiteConfig();
                            if (item.ToString().Contains("BESAPICustomSite"))
                            {
                                site.Site = ((BESAPICustomSite)item).Name;
                                // Resource URLs are forced to https by text replacement before
                                // they are stored and used for later GETs and PUTs.
                                site.resourceURL = ((BESAPICustomSite)item).Resource.Replace("http://", "https://");
                            }
                            list.Add(site);
                            if (debugLevel >= 3)
                            {
                                Log.Add("\tFound " + site.Site, Log.Stack(), startTime, false, 15);
                            }
                        }
                    }
                }
                Log.Add("\tRetreived all IEM custom sites!", Log.Stack(), startTime, false, 15);
                return list;
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
                for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                    msg += Environment.NewLine + ex1.Message;
                Log.Add("Error:  " + msg, Log.Stack(ex), startTime, true, 15);
                return null;
            }
        }

        /// <summary>
        /// Downloads the catalogue, or falls back to the cached copy, and reads its site list.
        /// Sites with neither BES nor BESAPI content are skipped. With fullRetrieving set, each
        /// site's contents are loaded too, and the stored site list is rebuilt (existing entries
        /// kept, new ones added) and saved. Without it, the sites are returned without their
        /// contents. Returns null on any exception.
        /// </summary>
        public List<SiteConfig> retrieveBFMESites(List<GuidTableObject> guidsTable, bool fullRetrieving)
        {
            try
            {
                List<SiteConfig> storedBfmeSites = new List<SiteConfig>();
                List<SiteConfig> newStoredBfmeSites = new List<SiteConfig>();
                // Stored entries are read first. When contents are fully retrieved, existing
                // entries are carried into the rebuilt list instead of being replaced by bare
                // catalogue records.
                REST.BESAPI_Namespace.BESAPIDashboardData dashboard = REST.DashboardData.Get("BigfixMeSites");
                if (dashboard != null)
                {
                    JavaScriptSerializer ser = new JavaScriptSerializer();
                    Dictionary<string, string> deserializedData = ser.Deserialize<Dictionary<string, string>>(dashboard.Value);
                    storedBfmeSites = ser.Deserialize<List<SiteConfig>>(deserializedData["value"]);
                }

                // Get all  content from BFME and store it in temp xml file
                retrieveAllFromBigfixMe();

                // Read from the file store to compose the object

                XmlDocument doc = new XmlDocument();
                // The file is loaded from disk even right after a download, because the download
                // only writes it there. If no download ever succeeded and no file exists, the load
                // throws and the method returns null.
                doc.Load(xmlBFMEFile);
                Log.Add("Reading BigfixMe Sites List", Log.Stack(), startTime, false, 15);


                List<SiteConfig> bfmeSites = new List<SiteConfig>();

                XmlNodeList xnList = doc.DocumentElement.SelectNodes("/Sites/Site");

                if (xnList != null)
                {
                    foreach (XmlNode n in xnList)
                    {
                        // These are the same two nodes that retrieveBFMESiteContents reads items
                        // from: BES holds fixlets, tasks and analyses, and BESAPI holds site and
                        // dashboard files.
                        XmlNode BES = n.SelectSingleNode("BES");
                        XmlNode BESAPI = n.SelectSingleNode("BESAPI");
                        if ((BES != null && BES.HasChildNodes) || (BESAPI != null && BESAPI.HasChildNodes)) // skip site if its empty
                        {
                            // A Site element without a name attribute throws here, which aborts
                            // the whole read and returns null instead of skipping that one site.
                            string siteName = n.Attributes["name"].Value;
                            string description = "";
                            bool isPrivate = false;
                            if (n.Attributes["description"] != null)
                            {
                                description = n.Attributes["description"].Value;
                            }
                            if (n.Attributes["privatesite"] != null)
                            {
                                string privatesite = n.Attributes["privatesite"].Value;
                                // Only the text true, in any case, marks a site as private. During
                                // sync, private sites enable old-version updates and the pruning
                                // of stale dashboards and content.
                                if (!string.IsNullOrEmpty(privatesite) && privatesite.ToLower().Equals("true"))
                                {
                                    isPrivate = true;
                                }
                            }

                            Sync.Objects.SiteConfig site = new Sync.Objects.SiteConfig();
                            site.Site = siteName;
                            // Only spaces are escaped, to %20; this URL identifies the site on the
                            // catalogue side.
                            site.resourceURL = BFMECreds.Url + "/site/" + siteName.Replace(" ", "%20");
                            site.isPrivate = isPrivate;

                            // The server site's name, description and domain are copied from this
                            // object when the site is created or its description is updated.
                            REST.BES_Namespace.Site s = new REST.BES_Namespace.Site();
                            s.Name = site.Site;
                            s.Description = description;
                            s.Domain = "BFME";
                            s.GlobalReadPermission = false;
                            s.SiteRelevance = "";
                            s.Subscription = new REST.BES_Namespace.SiteSubscription();
                            site.siteObject = s;

                            if (fullRetrieving)
                            {
                                // Contents are loaded with saving on, so during a full retrieval
                                // each site's stored content record is refreshed too, unless the
                                // instance is offline.
                                site.Contents = retrieveBFMESiteContents(site.Site, true);

                                if (storedBfmeSites != null && storedBfmeSites.Count > 0)
                                {
                                    bool foundStored = false;
                                    foreach (SiteConfig storedBfmeSite in storedBfmeSites)
                                    {
                                        if (storedBfmeSite.Site == site.Site && storedBfmeSite.resourceURL == storedBfmeSite.resourceURL)
                                        {
                                            // The stored entry itself is kept, not the fresh
                                            // record, so its SlaveSite mapping, status and
                                            // timestamps survive. Sites that left the catalogue
                                            // are not carried over and disappear from the saved
                                            // list.
                                            newStoredBfmeSites.Add(storedBfmeSite);
                                            if (debugLevel >= 3)
                                            {
                                                Log.Add("\tFound in stored sites " + site.Site, Log.Stack(), startTime, false, 15);
                                            }
                                            foundStored = true;
                                            break;
                                        }
                                    }
                                    if (!foundStored)
                                    {
                                        if (debugLevel >= 3)
                                        {
                                            Log.Add("\tNot Found in stored sites add : " + site.Site, Log.Stack(), startTime, false, 15);
                                        }
                                        newStoredBfmeSites.Add(site);
                                        // A new site named Install.InstallSiteName is mapped to
                                        // the server site of the same name. It was already added
                                        // above by reference, so setting SlaveSite afterwards
                                        // still reaches the saved entry.
                                        if (site.Site == Install.InstallSiteName)
                                        {
                                            Log.Add("\tForcing slavesite info for  : " + site.Site, Log.Stack(), startTime, false, 15);
                                            site.SlaveSite = Install.InstallSiteName;
                                        }
                                    }
                                }
                                else
                                {
                                    if (debugLevel >= 3)
                                    {
                                        Log.Add("\tNo stored BFME sites found add :" + site.Site, Log.Stack(), startTime, false, 15);
                                    }
                                    if (site.Site == Install.InstallSiteName)
                                    {
                                        Log.Add("\tForcing slavesite info for  : " + site.Site, Log.Stack(), startTime, false, 15);
                                        site.SlaveSite = Install.InstallSiteName;
                                    }
                                    newStoredBfmeSites.Add(site);
                                }
                            }
                            // Every non-empty site is returned, whether or not it was new to the
                            // stored list, with or without contents depending on fullRetrieving.
                            bfmeSites.Add(site);
                        }
                    }
                }
                Log.Add("\tRead Complete!", Log.Stack(), startTime, false, 15);

                if (fullRetrieving)
                {
                    // The rebuilt list replaces the stored one as a whole, online or offline; a
                    // failed save is only logged.
                    string saveResult = REST.DashboardData.Save("BigfixMeSites", newStoredBfmeSites.ToList(), serverIEMCreds, startTime, debugLevel);
                    if (!string.IsNullOrEmpty(saveResult) && saveResult.ToLower().StartsWith("error:"))
                    {
                        Log.Add("Error saving BFME sites Dashboard Info :  " + saveResult, Log.Stack(), startTime, true, 15);
                    }
                    Log.Add("\tSave BFME Dashboard Info Complete!", Log.Stack(), startTime, false, 15);
                }
                return bfmeSites;

            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
                for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                    msg += Environment.NewLine + ex1.Message;
                Log.Add("Error:  " + msg, Log.Stack(ex), startTime, true, 15);
                return null;
            }

        }
        #endregion retrieveBFMEObjects

        #region Utility Methods

        /// <summary>
        /// Refreshes the cached catalogue file from the download endpoint. A good response
        /// containing Sites replaces the file. A failed request falls back to the existing file and
        /// sets offlineSynch, or throws when there is no file. A response that fails to parse is
        /// logged and rethrown, and one without Sites leaves the old file in place without setting
        /// offline mode.
        /// </summary>
        private void retrieveAllFromBigfixMe()
        {
            if (BFMECreds != null)
            {
                Log.Add("Bigfix.me url is:  " + BFMECreds.Url, Log.Stack(), startTime, false, 15);
            }

            //HACK to get around for local bigfix.me server that has diferente resourceURL
            RESTResult r;
            // A host containing localhost uses the path without the api segment; every other host
            // uses /api/sitesDownload.
            if (BFMECreds != null && BFMECreds.Url != null && BFMECreds.Url.ToString().Contains("localhost"))
            {
                r = REST.RESTAPI.getREST("/sitesDownload", BFMECreds, false);
            }
            else
            {
                r = REST.RESTAPI.getREST("/api/sitesDownload", BFMECreds, false);
            }



            if (r != null && !r.isError)
            {
                string xmlString = r.result;
                if (xmlString != null)
                {

                    try
                    {
                        //Cleanup the xml
                        if (xmlString.Contains("<?xml version='1.0' encoding='UTF-8'?>"))
                        {
                            // An XML declaration is only legal at the very start of a document.
                            // Every copy of this exact single-quoted declaration is therefore
                            // removed and one is put back in front, so text ahead of it in the
                            // response does not make LoadXml throw.
                            StringBuilder sb = new StringBuilder(xmlString);
                            sb.Replace("<?xml version='1.0' encoding='UTF-8'?>", string.Empty);
                            sb.Insert(0, "<?xml version='1.0' encoding='UTF-8'?>\n\r");
                            xmlString = sb.ToString();

                        }
                        // This is only a substring test; LoadXml below does the real validation,
                        // and a parse failure is rethrown after logging.
                        if (xmlString.Contains("Sites"))
                        {
                            XmlDocument doc = new XmlDocument();
                            Log.Add("Result received contains Sites content ", Log.Stack(), startTime, true, 15);
                            doc.LoadXml(xmlString);
                            Log.Add("Loaded as xml  ", Log.Stack(), startTime, true, 15);
                            // File.Delete does not throw for a missing file, so the first download
                            // into an empty folder works.
                            File.Delete(xmlBFMEFile);
                            doc.Save(xmlBFMEFile);
                            Log.Add("saved as xml ", Log.Stack(), startTime, true, 15);
                        }
                        else
                        {
                            Log.Add("Result received does not contains Sites result is :  " + xmlString, Log.Stack(), startTime, true, 15);

                        }

                    }
                    catch (Exception ex)
                    {
                        string msg = ex.Message;
                        for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                            msg += Environment.NewLine + ex1.Message;
                        Log.Add("Exception parsing result for bigfix.me :  " + msg, Log.Stack(ex), startTime, true, 15);
                        if (r.result != null)
                        {
                            Log.Add("Result received :  " + r.result, Log.Stack(ex), startTime, true, 15);
                        }
                        throw ex;
                    }

                }
                else
                {
                    Log.Add("Result received is null error message is:  " + r.ErrorMessage, Log.Stack(), startTime, true, 15);
                }
            }
            else
            {
                if (r != null)
                {
                    Log.Add("Cannot retrieve bigfix.me content Error: " + r.ErrorMessage, Log.Stack(), startTime, true, 15);
                }
                else
                {
                    Log.Add("null response received", Log.Stack(), startTime, true, 15);
                }
                if (File.Exists(xmlBFMEFile))
                {
                    Log.Add("Try to use the existing cached file :" + xmlBFMEFile, Log.Stack(), startTime, false, 15);
                    // From here on the instance is offline: the caller loads the existing cache
                    // file, and the later sync steps skip their record saves and site-wide
                    // pruning.
                    offlineSynch = true;
                }
                else
                {
                    // With neither a response nor a cached file there is nothing to read, so the
                    // failure goes up to retrieveBFMESites, which logs it and returns null.
                    throw new System.Exception("Cannot retrieve bigfix.me content Error: " + (r != null ? r.ErrorMessage : "null response received"));
                }


            }
        }


        // Download all content from bigfixme
        private void downloadAllFromBigfixMe()
        {
            string address = BFMECreds.Url + "/site/Download?userName=" + BFMECreds.Username + "&password=" + BFMECreds.Password;

            System.Uri uri;
            System.Net.WebClient client = new System.Net.WebClient();

            //hack needed to get around this being a post
            address = address.Replace("https://", "http://");

            System.Uri.TryCreate(address, System.UriKind.Absolute, out uri);
            try
            {
                byte[] response = client.UploadData(uri, new byte[0]);
                string xmlString = "";
                xmlString = System.Text.Encoding.UTF8.GetString(response);

                //Cleanup the xml
                if (xmlString.Contains("<?xml version='1.0' encoding='UTF-8'?>"))
                {
                    StringBuilder sb = new StringBuilder(xmlString);
                    sb.Replace("<?xml version='1.0' encoding='UTF-8'?>", string.Empty);
                    sb.Insert(0, "<?xml version='1.0' encoding='UTF-8'?>\n\r");
                    xmlString = sb.ToString();

                }
                if (xmlString.Contains("Sites"))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xmlString);
                    File.Delete(xmlBFMEFile);
                    doc.Save(xmlBFMEFile);
                }

            }

            catch (System.Exception ex)
            {
                string msg = ex.Message;
                for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                    msg += Environment.NewLine + ex1.Message;
                Log.Add("Error:  " + msg, Log.Stack(ex), startTime, true, 15);
            }

        }


        #endregion

        #region Synch Site Contents

        /// <summary>
        /// Syncs one catalogue site into one server site in a fixed order: dashboards and their
        /// files first, then fixlets, tasks and analyses, then the content record save. Returns
        /// "Successful!", "Warnings Discovered!" or "Errors Discovered!" from the item statuses,
        /// replaced by an "ERROR:" text when a status starts with error or failed or a save fails.
        /// Statuses, IDs and sync stamps are written onto the catalogue items, and the saved record
        /// is what retrieveBFMESiteContents reads next run to know what was synced.
        /// </summary>
        private string SyncBFMESiteContents(SiteConfig slaveIEMSite, SiteConfig masterBFMESite, InfrastructureConfig serverIEM, List<Sync.Objects.GuidTableObject> guidsTables)
        {
            string returnMsg = "";
            bool errorsDiscovered = false;
            bool someWarnings = false;
            bool someSyncErrors = false;
            try
            {
                Console.WriteLine("- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -");
                Log.Add(slaveIEMSite.siteObject.Name + ":START SyncBFMESiteContents", Log.Stack(), startTime, false, 15);



                // There is no retrieving of the contento of the site in the first call, if user click on single sites the contents has to be reetrived
                if (masterBFMESite.Contents == null || masterBFMESite.Contents.Count <= 0)
                {
                    masterBFMESite.Contents = retrieveBFMESiteContents(masterBFMESite.siteObject.Name, true);
                }


                Log.Add(slaveIEMSite.siteObject.Name + ": Synching " + masterBFMESite.Contents.Count + " element for BFME site: " + masterBFMESite.siteObject.Name, Log.Stack(), startTime, false, 15);


                //objects that will be stored on server after the sync process
                List<ContentConfig> contentToStoreAfterSynch = new List<ContentConfig>();


                string returnContentMsg = null;
                //Retreive all Files on the IEM server
                if (masterBFMESite.Contents != null)
                {
                    Log.Add(slaveIEMSite.siteObject.Name + ":  Get IEM server content", Log.Stack(), startTime, false, 15);

                    // Only fixlets, tasks and analyses carrying the catalogue MIME fields, plus
                    // all site files, are returned, so untagged fixlets, tasks and analyses are
                    // never matched, updated or pruned in this method.
                    slaveIEMSite.Contents = retrieveIEMContents(serverIEM.credentials, slaveIEMSite.siteObject.Name, masterBFMESite.siteObject.Name);


                    // Sync Files first in dashboard so they will exists when dashboard will be processed
                    //get on server the infotmation of stored and applied files

                    List<ContentConfig> filesOnIEMSite = retrieveFileElements(slaveIEMSite.Contents);

                    // The per-site file record lists the files this sync placed on the server,
                    // each with the dashboard BFME_ID it belongs to and the server file ID. It is
                    // how the code tells its own files from files put there by other means.
                    // AddFile updates it in place as files are uploaded.
                    BESAPIDashboardData dashboardNew = REST.DashboardData.Get(slaveIEMSite.siteObject.Name + "_Dashboard_Files");
                    List<ContentConfig> filesStoredForIEMSite = null;


                    // With no stored record the list is empty, so every server file sharing a name
                    // with a cached dashboard file counts as a conflict.
                    if (dashboardNew != null)
                    {
                        JavaScriptSerializer ser = new JavaScriptSerializer();
                        Dictionary<string, string> deserializedData = ser.Deserialize<Dictionary<string, string>>(dashboardNew.Value);
                        filesStoredForIEMSite = ser.Deserialize<List<ContentConfig>>(deserializedData["value"]);
                    }
                    if (filesStoredForIEMSite == null)
                    {
                        filesStoredForIEMSite = new List<ContentConfig>();
                    }


                    //Add dashboards to IEM
                    List<ContentConfig> dashboardsToManage = masterBFMESite.Contents.Where(x => x.Type.ToLower() == "dashboard").ToList<ContentConfig>();
                    // Dashboards are found by their Type text, which retrieveBFMESiteContents sets
                    // to Dashboard; the comparison ignores case.
                    if (dashboardsToManage != null && dashboardsToManage.Count > 0)
                    {
                        List<string> allDashBFMEIDs = dashboardsToManage.Select(x => x.BFME_ID).ToList();
                        List<string> allStoredDashBFMEIDs = filesStoredForIEMSite.Select(x => x.BFME_ID).Distinct().ToList();
                        // Example: stored files carry dashboard IDs 10, 10 and 11, and the
                        // catalogue now has dashboards 11 and 12. The stored IDs are 10 and 11,
                        // and the only ID whose files are to be deleted is 10.
                        List<string> dashBFMEIDToDeleteFiles = allStoredDashBFMEIDs.Except(allDashBFMEIDs).Distinct().ToList();

                        foreach (ContentConfig dashboard in dashboardsToManage)
                        {


                            Log.Add(slaveIEMSite.siteObject.Name + ": Starting Synch BFME dashboard: " + dashboard.BFME_ID, Log.Stack(), startTime, false, 15);

                            // The update branch applies only on private catalogue sites and only
                            // to a dashboard that is not in the file record but replaces a version
                            // that is. Any other dashboard is synced only if its files do not
                            // clash with server files the record does not account for.
                            if (masterBFMESite.isPrivate && forceUpdateForDash(dashboard, allStoredDashBFMEIDs, allDashBFMEIDs))
                            {
                                Log.Add(slaveIEMSite.siteObject.Name + ": Updating dashboard BFME id: " + dashboard.BFME_ID, Log.Stack(), startTime, false, 15);
                                // filesStoredForIEMSite is shared across the loop and changed in
                                // place by the uploads, while filesOnIEMSite stays the snapshot
                                // taken before the loop.
                                dashboard.Status = SyncBFMEDashboard(dashboard, slaveIEMSite, serverIEM, filesOnIEMSite, filesStoredForIEMSite);
                                // The stamp is set whatever the outcome. Files that are still
                                // missing from the server are retried next run anyway, because
                                // SyncBFMEDashboard uploads any file it cannot find placed.
                                dashboard.lastSyncModified = dashboard.LastModified;
                                dashboard.lastSync = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                                dashboard.LastIEMServer = slaveIEMSite.siteObject.Name;

                            }
                            else if (notFilesConflictsOnSite(filesOnIEMSite, dashboard, filesStoredForIEMSite))
                            {
                                Log.Add(slaveIEMSite.siteObject.Name + ": Adding dashboard BFME id: " + dashboard.BFME_ID, Log.Stack(), startTime, false, 15);
                                dashboard.Status = SyncBFMEDashboard(dashboard, slaveIEMSite, serverIEM, filesOnIEMSite, filesStoredForIEMSite);
                                dashboard.lastSyncModified = dashboard.LastModified;
                                dashboard.lastSync = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                                dashboard.LastIEMServer = slaveIEMSite.siteObject.Name;

                            }
                            else
                            {
                                // A conflicting dashboard is not uploaded; its status raises only
                                // the warning summary, not a sync error.
                                dashboard.Status = "Warning : Cannot Synch Dashboard on " + slaveIEMSite.siteObject.Name + " for file conflicts";
                                Log.Add(slaveIEMSite.siteObject.Name + ": Warning : Cannot add/update BFME Dashboard " + dashboard.BFME_ID + " for file conflicts", Log.Stack(), startTime, false, 15);
                            }

                            // A status counts as a sync error only when it starts with error or
                            // failed; a status containing error anywhere also marks errors
                            // discovered.
                            if (dashboard.Status.ToLower().StartsWith("error") || dashboard.Status.ToLower().StartsWith("failed"))
                            {
                                if (!someSyncErrors)
                                {
                                    someSyncErrors = true;
                                }
                            }

                            if (dashboard.Status.ToLower().Contains("error"))
                            {
                                errorsDiscovered = true;
                            }

                            if (dashboard.Status.ToLower().Contains("warning"))
                            {
                                someWarnings = true;
                            }


                        }
                        // Every catalogue dashboard goes into the content record with its status,
                        // including those skipped for conflicts.
                        contentToStoreAfterSynch.AddRange(dashboardsToManage);
                        // Files of dashboards that have left the catalogue are removed only while
                        // online and only for private catalogue sites.
                        if (!offlineSynch && masterBFMESite.isPrivate && dashBFMEIDToDeleteFiles != null && dashBFMEIDToDeleteFiles.Count() > 0)
                        {
                            foreach (string del in dashBFMEIDToDeleteFiles)
                            {
                                Log.Add(slaveIEMSite.siteObject.Name + ": Check if need delete files for old dashbaord :" + del, Log.Stack(), startTime, false, 15);
                                deleteOldFileForDash(del, filesStoredForIEMSite, filesOnIEMSite);
                            }
                        }

                        try
                        {
                            // The saved record keeps only stored file entries whose BFME_ID
                            // belongs to a current catalogue item. Entries for dashboards no
                            // longer in the catalogue, or for replaced old versions, drop out here
                            // after their files were handled above.
                            List<ContentConfig> dashboardFile = new List<ContentConfig>();


                            //GET ONLY THE DASHBOARD FILES AND SAVE THEM

                            foreach (ContentConfig masterContent in masterBFMESite.Contents)
                            {
                                if (filesStoredForIEMSite != null)
                                {
                                    List<ContentConfig> contentToAdd = filesStoredForIEMSite.Where(x => x.BFME_ID == masterContent.BFME_ID).ToList();
                                    dashboardFile.AddRange(contentToAdd);
                                }
                            }


                            if (!offlineSynch)
                            {
                                returnContentMsg = REST.DashboardData.Save(slaveIEMSite.siteObject.Name + "_Dashboard_Files", dashboardFile, serverIEMCreds, startTime, debugLevel);
                                if (!string.IsNullOrEmpty(returnContentMsg) && returnContentMsg.ToLower().StartsWith("error:"))
                                {
                                    someSyncErrors = true;
                                }
                                Log.Add(slaveIEMSite.siteObject.Name + "_Dashboard_Files Save Complete!", Log.Stack(), startTime, false, 15);
                            }
                            else
                            {
                                Log.Add(slaveIEMSite.siteObject.Name + ": Not saving _Dashboard_Files for offline synch!", Log.Stack(), startTime, false, 15);
                            }

                        }
                        catch (System.Exception ex)
                        {
                            string msg = ex.Message;
                            for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                                msg += Environment.NewLine + ex1.Message;
                            Log.Add(slaveIEMSite.siteObject.Name + ": Error :" + msg, Log.Stack(ex), startTime, true, 15);
                        }

                    }
                    else
                    {
                        // With no dashboards left on the catalogue site, a private site that is
                        // online has every recorded file deleted and its file record overwritten
                        // with an empty list.
                        if (!offlineSynch)
                        {
                            if (filesStoredForIEMSite != null && filesStoredForIEMSite.Count > 0)
                            {
                                if (masterBFMESite.isPrivate)
                                {
                                    Log.Add(slaveIEMSite.siteObject.Name + ": Check if need delete files for old dashbaords", Log.Stack(), startTime, false, 15);
                                    deleteOldFileForDash(null, filesStoredForIEMSite, filesOnIEMSite);

                                    try
                                    {
                                        List<ContentConfig> dashboardFile = new List<ContentConfig>();


                                        //GET ONLY THE DASHBOARD FILES AND SAVE THEM


                                        returnContentMsg = REST.DashboardData.Save(slaveIEMSite.siteObject.Name + "_Dashboard_Files", dashboardFile, serverIEMCreds, startTime, debugLevel);
                                        if (!string.IsNullOrEmpty(returnContentMsg) && returnContentMsg.ToLower().StartsWith("error:"))
                                        {
                                            someSyncErrors = true;
                                        }
                                        Log.Add(slaveIEMSite.siteObject.Name + ": _Dashboard_Files cleaned!", Log.Stack(), startTime, false, 15);
                                    }
                                    catch (System.Exception ex)
                                    {
                                        string msg = ex.Message;
                                        for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                                            msg += Environment.NewLine + ex1.Message;
                                        Log.Add(slaveIEMSite.siteObject.Name + ": Error cleaning _Dashboard_Files :" + msg, Log.Stack(ex), startTime, true, 15);
                                    }
                                }

                            }
                        }

                    }











                    //Handling  of all contents but dashboard
                    List<ContentConfig> contentToManage = masterBFMESite.Contents.Where(x => x.Type.ToLower() != "dashboard").ToList<ContentConfig>();

                    // Collects the server items matched by some catalogue item; tagged server
                    // items missing from it are pruned after the loop. The items come straight
                    // from slaveIEMSite.Contents, so deleteOldContent compares the very same
                    // objects.
                    List<ContentConfig> filledForDeletionContentToStoreAfterSynch = new List<ContentConfig>();

                    if (contentToManage != null && contentToManage.Count > 0)
                    {
                        // All Bfme ids so we won't take it out from update list for an oldversion
                        List<string> allBFMEIDs = contentToManage.Select(x => x.BFME_ID).ToList();

                        foreach (ContentConfig BFMEContent in contentToManage)
                        {

                            //  First try to look for forced update treaating it as a new element so it will be updated with the customsite it has been previously assigned
                            if (!string.IsNullOrEmpty(BFMEContent.LastIEMServer) && BFMEContent.LastIEMServer != slaveIEMSite.siteObject.Name)
                            {
                                // An item last synced to a different server site is posted as new
                                // content to this one; this path does not touch the copy on the
                                // earlier site.
                                Log.Add(slaveIEMSite.siteObject.Name + ":  Changed custom site for   " + BFMEContent.GetType() + " id: " + BFMEContent.BFME_ID + " it will be added ", Log.Stack(), startTime, false, 15);
                                Log.Add(slaveIEMSite.siteObject.Name + ": Adding " + BFMEContent.Type + ":  " + BFMEContent.BFME_ID, Log.Stack(), startTime, false, 15);
                                AddContent(slaveIEMSite, serverIEM, BFMEContent);
                            }
                            else
                            {
                                Log.Add(slaveIEMSite.siteObject.Name + ": Start processing  " + BFMEContent.Type + " id: " + BFMEContent.BFME_ID + " Name : " + BFMEContent.Name, Log.Stack(), startTime, false, 15);
                                // forceUpdate finds server items of the same type that stand for
                                // this item without sharing its BFME_ID: a same-named item with no
                                // BFME_ID, or, on private sites, an item holding one of its old
                                // version IDs. These are used only when no server item carries the
                                // item's own ID.
                                List<ContentConfig> forcedUpdate = slaveIEMSite.Contents.Where(x => forceUpdate(BFMEContent, x, masterBFMESite.isPrivate, allBFMEIDs)).ToList();
                                // The exact Type text must match as well, so a Task and a Fixlet
                                // with the same BFME_ID do not match.
                                List<ContentConfig> foundOnServer = slaveIEMSite.Contents.Where(x => x.BFME_ID == BFMEContent.BFME_ID && x.Type == BFMEContent.Type).ToList();

                                if (foundOnServer != null && foundOnServer.Count > 0)
                                {
                                    foreach (ContentConfig slaveContent in foundOnServer)
                                    {
                                        // A change is detected by comparing the catalogue
                                        // modification text with the text stored at the last
                                        // successful sync. Both are strings, so any difference
                                        // counts. Example: a catalogue item edited since the last
                                        // run has a new LastModified, differs from
                                        // lastSyncModified, and is PUT to the server item's URL.
                                        if (BFMEContent.LastModified != BFMEContent.lastSyncModified)
                                        {
                                            updateContent(slaveIEMSite, serverIEM, BFMEContent, slaveContent);
                                        }
                                        else
                                        {
                                            //update element id becasue it may have changed error due to plugin reinstallation  plugin
                                            Log.Add(slaveIEMSite.siteObject.Name + ":  No changes needed for BigfixMe id :" + BFMEContent.BFME_ID + " on server correspondig to item ID : " + slaveContent.ID, Log.Stack(), startTime, false, 15);
                                            BFMEContent.Status = "No Changes, Sync Successful!";
                                            BFMEContent.lastSync = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                                            BFMEContent.LastIEMServer = slaveIEMSite.siteObject.Name;
                                            BFMEContent.ID = slaveContent.ID;
                                        }
                                        // Every server copy with this BFME_ID is marked as
                                        // matched, whether updated or not, so none of them is
                                        // pruned.
                                        filledForDeletionContentToStoreAfterSynch.Add(slaveContent);
                                    }

                                }
                                else if (forcedUpdate != null && forcedUpdate.Count > 0)
                                {
                                    foreach (ContentConfig slaveContent in forcedUpdate)
                                    {
                                        // Forced matches are marked before the update, so a server
                                        // item replaced by a newer catalogue version is
                                        // overwritten instead of deleted.
                                        filledForDeletionContentToStoreAfterSynch.Add(slaveContent);
                                        Log.Add(slaveIEMSite.siteObject.Name + ": Forcing update for " + slaveContent.Type + ": " + slaveContent.resourceURL, Log.Stack(), startTime, false, 15);
                                        updateContent(slaveIEMSite, serverIEM, BFMEContent, slaveContent);
                                    }
                                }
                                else
                                {
                                    Log.Add(slaveIEMSite.siteObject.Name + ": Adding New content : " + BFMEContent.Type + ":  " + BFMEContent.BFME_ID + " to " + slaveIEMSite.siteObject.Name, Log.Stack(), startTime, false, 15);
                                    // With no match at all, the item is posted as new content;
                                    // AddContent posts only fixlets, tasks and analyses.
                                    AddContent(slaveIEMSite, serverIEM, BFMEContent);

                                }

                            }


                            if (BFMEContent.Status.ToLower().StartsWith("error") || BFMEContent.Status.ToLower().StartsWith("failed"))
                            {
                                if (!someSyncErrors)
                                {
                                    someSyncErrors = true;
                                }
                            }

                            // A status containing error anywhere marks errors discovered, while a
                            // "Failed:" status only counts as a sync error, which overrides the
                            // summary anyway.
                            if (BFMEContent.Status.ToLower().Contains("error"))
                            {
                                errorsDiscovered = true;
                            }

                            if (BFMEContent.Status.ToLower().Contains("warning"))
                            {
                                someWarnings = true;
                            }



                        }
                        // All non-dashboard catalogue items go into the content record with their
                        // new statuses and stamps, whatever the outcome.
                        contentToStoreAfterSynch.AddRange(contentToManage);
                        if (!offlineSynch && masterBFMESite.isPrivate)
                        {
                            // Only on private sites, and online, is every plugin-tagged server
                            // item that no catalogue item matched deleted. Offline runs never
                            // delete, because the cached catalogue may be stale. Site files are
                            // excluded because the dashboard logic above owns them.
                            deleteOldContent(slaveIEMSite.Contents.Where(x => x.Type != "SiteFile").ToList<ContentConfig>(), filledForDeletionContentToStoreAfterSynch);
                        }
                    }
                }







                //save the list on server in background
                Log.Add(slaveIEMSite.siteObject.Name + ": Saving BFME Site List Status Messages", Log.Stack(), startTime, false, 15);
                try
                {
                    if (!offlineSynch)
                    {
                        // Saved under the catalogue site's name, the key retrieveBFMESiteContents
                        // reads back for lastSync, lastSyncModified and LastIEMServer. Skipping
                        // the save while offline keeps the last online record as the reference.
                        returnContentMsg = REST.DashboardData.Save(masterBFMESite.Site + "_Content", contentToStoreAfterSynch, serverIEMCreds, startTime, debugLevel);
                        if (!string.IsNullOrEmpty(returnContentMsg) && returnContentMsg.ToLower().StartsWith("error:"))
                        {
                            someSyncErrors = true;
                        }
                        Log.Add(slaveIEMSite.siteObject.Name + "_Content Save Complete!", Log.Stack(), startTime, false, 15);
                    }
                    else
                    {

                        Log.Add(slaveIEMSite.siteObject.Name + ": Not saving _Content info for offline synch!", Log.Stack(), startTime, false, 15);
                    }

                }
                catch (System.Exception ex)
                {
                    string msg = ex.Message;
                    for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                        msg += Environment.NewLine + ex1.Message;
                    Log.Add(slaveIEMSite.siteObject.Name + ": Error in saving _Content:" + msg, Log.Stack(ex), startTime, true, 15);

                }
                Log.Add(slaveIEMSite.siteObject.Name + ": DONE SyncSiteContents", Log.Stack(), startTime, false, 15);
                // A status containing "error" makes "Errors Discovered!", which takes priority
                // over warnings.
                if (errorsDiscovered)
                {
                    returnMsg = "Errors Discovered!";
                }
                else
                {
                    if (someWarnings)
                    {
                        returnMsg = "Warnings Discovered!";
                    }
                    else
                    {
                        returnMsg = "Successful!";
                    }
                }

                // A status starting with error or failed, or a failed save of the file or content
                // record, overrides the summary above with the error text.
                if (someSyncErrors)
                {
                    returnMsg = "ERROR:  We experienced some Sync errors, see logs for details.";
                }

            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
                for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                    msg += Environment.NewLine + ex1.Message;
                Log.Add(slaveIEMSite.siteObject.Name + ": Error:" + msg, Log.Stack(ex), startTime, true, 15);
                // An exception anywhere above skips the remaining steps, including the content
                // record save, and only this fixed text is returned.
                returnMsg = "ERROR:  Site Content Sync Errors; ";
            }

            return returnMsg;

        }

        /// <summary>
        /// Deletes from the server every file the file record lists for dashID, or every recorded
        /// file when dashID is null. A file is deleted only if its ID still appears in the current
        /// server file list, using that list's resource URL and the constructor's credentials.
        /// Failures are ignored file by file, and the record is not changed here; the caller's save
        /// decides what stays recorded.
        /// </summary>
        private void deleteOldFileForDash(string dashID, List<ContentConfig> storedFilesContentOrig, List<ContentConfig> filesOnIEMSite)
        {
            List<ContentConfig> filesToDelete = null;
            if (dashID != null)
            {
                filesToDelete = storedFilesContentOrig.Where(x => x.BFME_ID == dashID).ToList();
            }
            else
            {
                filesToDelete = storedFilesContentOrig;
            }
            if (filesToDelete != null && filesToDelete.Count > 0)
            {
                foreach (ContentConfig fileToDelete in filesToDelete)
                {
                    try
                    {
                        Log.Add(" Deleting  file ID: " + fileToDelete.ID, Log.Stack(), startTime, false, 15);
                        if (filesOnIEMSite.Where(x => x.ID == fileToDelete.ID).FirstOrDefault() != null)
                        {
                            REST.RESTAPI.deleteREST(filesOnIEMSite.Where(x => x.ID == fileToDelete.ID).FirstOrDefault().resourceURL, serverIEMCreds);
                        }

                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            else
            {
                Log.Add("No file to Delete ", Log.Stack(), startTime, false, 15);
            }
        }

        /// <summary>
        /// Returns true only for a dashboard whose own BFME_ID is absent from the file record while
        /// one of its old version IDs is present, so it replaces a dashboard placed earlier.
        /// Example: recorded IDs 10 and 11, catalogue IDs 11 and 12, and dashboard 12 with old
        /// version 10. Dashboard 12 is new and 10 is recorded, so it returns true; dashboard 11 is
        /// already recorded, so it returns false.
        /// </summary>
        private bool forceUpdateForDash(ContentConfig masterContent, List<string> storedDash, List<string> allDashBFMEID)
        {
            bool returnValue = false;

            // Look if the element is not a previously stored one, so that it has to be updated/checked

            if (allDashBFMEID.Except(storedDash).Contains(masterContent.BFME_ID))
            {
                // if the id is not found can look for any oldverion id is the main dash id is not on the stored one
                if (masterContent.BFME_OldVersionIDs != null)
                {
                    foreach (string oldDashID in masterContent.BFME_OldVersionIDs)
                    {
                        if (storedDash.Contains(oldDashID))
                        {
                            return true;
                        }
                    }
                }
            }
            // the element is not forced, as it exists in the stored Dashboard
            return returnValue;
        }


        /// <summary>
        /// Deletes every retrieved server item that is not in the processed list, using the
        /// constructor's server credentials. Delete failures are swallowed one by one, so the rest
        /// are still attempted.
        /// </summary>
        private void deleteOldContent(List<ContentConfig> slaveIEMContentRetrieved, List<ContentConfig> slaveIEMContentProcessed)
        {
            List<ContentConfig> contentToDelete = slaveIEMContentRetrieved.Except(slaveIEMContentProcessed).ToList();
            if (contentToDelete != null && contentToDelete.Count > 0)
            {
                foreach (ContentConfig fileToDelete in contentToDelete)
                {
                    try
                    {
                        REST.RESTAPI.deleteREST(fileToDelete.resourceURL, serverIEMCreds);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            else
            {
                Log.Add("No Content to Delete ", Log.Stack(), startTime, false, 15);
            }
        }

        /// <summary>
        /// Posts the catalogue item as new content and stores the resulting status. The sync stamps
        /// and LastIEMServer are set whatever the outcome. A failed add is still retried next run,
        /// because no server item will match it.
        /// </summary>
        private void AddContent(SiteConfig slaveIEMSite, InfrastructureConfig serverIEM, ContentConfig BFMEContent)
        {
            // The switch is on the lowercased catalogue Type; a record of any other type keeps its
            // previous Status.
            switch (BFMEContent.Type.ToLower())
            {
                case "fixlet":
                    {
                        BFMEContent.Status = SyncBFMEFixlet(BFMEContent, slaveIEMSite, serverIEM, null);
                        break;
                    }
                case "task":
                    {
                        BFMEContent.Status = SyncBFMETask(BFMEContent, slaveIEMSite, serverIEM, null);
                        break;
                    }
                case "analysis":
                    {
                        BFMEContent.Status = SyncBFMEAnalysis(BFMEContent, slaveIEMSite, serverIEM, null);
                        break;
                    }

            }
            BFMEContent.lastSyncModified = BFMEContent.LastModified;
            BFMEContent.lastSync = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
            BFMEContent.LastIEMServer = slaveIEMSite.siteObject.Name;


        }

        /// <summary>
        /// PUTs the catalogue item over an existing server item. lastSyncModified moves forward
        /// only when the status contains successful, so a failed update is tried again next run.
        /// The server ID, lastSync and LastIEMServer are copied either way.
        /// </summary>
        private void updateContent(SiteConfig slaveIEMSite, InfrastructureConfig serverIEM, ContentConfig BFMEContent, ContentConfig slaveContent)
        {
            // Choosing by the server item's type is equivalent to the catalogue type, because both
            // matching paths require the same Type.
            switch (slaveContent.Type.ToLower())
            {
                case "fixlet":
                    {

                        BFMEContent.Status = SyncBFMEFixlet(BFMEContent, slaveIEMSite, serverIEM, slaveContent);
                        break;
                    }
                case "task":
                    {

                        BFMEContent.Status = SyncBFMETask(BFMEContent, slaveIEMSite, serverIEM, slaveContent);
                        break;
                    }
                case "analysis":
                    {

                        BFMEContent.Status = SyncBFMEAnalysis(BFMEContent, slaveIEMSite, serverIEM, slaveContent);
                        break;
                    }
            }
            if (BFMEContent.Status.ToLower().Contains("successful"))
            {
                BFMEContent.lastSyncModified = BFMEContent.LastModified;

            }
            else
            {
                BFMEContent.lastSync = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
            }
            BFMEContent.lastSync = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
            BFMEContent.LastIEMServer = slaveIEMSite.siteObject.Name;
            BFMEContent.ID = slaveContent.ID;


        }

        /// <summary>
        /// Decides whether a server item should be overwritten by this catalogue item although
        /// their BFME_IDs differ. In order: a same-named item with no BFME_ID is taken; an item
        /// whose ID belongs to any current catalogue item is left to its own match; otherwise, on
        /// private sites only, an item holding an old version ID is taken. Example: server ID 150,
        /// catalogue item 200 with old versions 150 and 120, and 150 not in the catalogue gives
        /// true on a private site and false on a public one.
        /// </summary>
        private bool forceUpdate(ContentConfig BFMEContent, ContentConfig slaveContent, bool isBFMEPrivateSite, List<string> allBFMEIDs)
        {
            bool returnValue = false;

            // Items of different types never replace each other.
            if (BFMEContent.Type != slaveContent.Type)
            {
                return false;
            }



            if (string.IsNullOrEmpty(slaveContent.BFME_ID) && BFMEContent.Name == slaveContent.Name)
            {
                Log.Add(" BFME_ID on obj  " + slaveContent.resourceURL + " is empty object will be updated", Log.Stack(), startTime, false, 15);
                return true;
            }
            //Check if the id found on server is on the stored list
            // if it is   return false because the element will be directly ssynced
            if (allBFMEIDs.Contains(slaveContent.BFME_ID))
            {
                return false;
            }
            //Check if the id present on server is an oldversion id so it has to be updated
            if (!string.IsNullOrEmpty(slaveContent.BFME_ID) && BFMEContent.BFME_OldVersionIDs != null)
            {
                if (BFMEContent.BFME_OldVersionIDs.Contains(slaveContent.BFME_ID))
                {
                    if (isBFMEPrivateSite)
                    {
                        if (slaveContent.BFME_ID != BFMEContent.BFME_ID)
                        {
                            Log.Add(slaveContent.Type + ": " + slaveContent.Name + " with BFME_ID : " + slaveContent.BFME_ID + " is old version of BFME_ID :" + BFMEContent.BFME_ID + " it will be updated! ", Log.Stack(), startTime, false, 15);
                            return true;

                        }
                    }
                }
            }


            return returnValue;
        }

        private bool BFMEDashboardsCanBeSynched(List<ContentConfig> filesOnIEMSite, List<ContentConfig> DashboardList, List<ContentConfig> storedFilesContent)
        {
            if (filesOnIEMSite != null && filesOnIEMSite.Count > 0)
            {

                foreach (ContentConfig dashboard in DashboardList)
                {
                    string path = pluginPath + @"\cache\dashboard\" + dashboard.BFME_ID;

                    List<string> inFiles = Directory.GetFiles(path).ToList();
                    foreach (string fileSrc in inFiles)
                    {
                        System.IO.FileInfo file = new System.IO.FileInfo(fileSrc);
                        ContentConfig fileInIEM = filesOnIEMSite.Where(x => x.Name == file.Name).FirstOrDefault();

                        ContentConfig filesStored = null;
                        if (storedFilesContent != null)
                        {
                            filesStored = storedFilesContent.Where(x => x.Name == file.Name).FirstOrDefault();
                        }

                        if (fileInIEM != null && filesStored == null)
                        {
                            Log.Add("ERROR:  Dashboard : " + dashboard.resourceURL + " file : " + fileSrc + " is already present ", Log.Stack(), startTime, false, 15);
                            return false;
                        }
                        if (filesStored != null && filesStored.ID != fileInIEM.ID)
                        {
                            Log.Add("ERROR:  Dashboard : " + file.Name + " file :  is already present and was not put by this BFME Synch plugin, or is has been modified  ", Log.Stack(), startTime, false, 15);
                            return false;
                        }

                    }

                }

            }
            else
            {
                if (filesOnIEMSite.Count == 0)
                {
                    Log.Add("Dashboards can be synched : no files present ", Log.Stack(), startTime, false, 15);
                }
                return true;


            }
            return true;
        }

        /// <summary>
        /// Returns false when any file in the dashboard's cache folder has a same-named server file
        /// that the file record does not list, or lists under a different server ID. Such a file
        /// was put there by other means or replaced since. An empty server file list means no
        /// conflict. For dashboards read by retrieveBFMESiteContents, the cache folder exists,
        /// because it adds one only after retrieveDashboard succeeded.
        /// </summary>
        private bool notFilesConflictsOnSite(List<ContentConfig> filesOnIEMSite, ContentConfig dashboardToSynch, List<ContentConfig> storedFilesContent)
        {
            if (filesOnIEMSite != null && filesOnIEMSite.Count > 0)
            {


                string path = pluginPath + @"\cache\dashboard\" + dashboardToSynch.BFME_ID;

                List<string> inFiles = Directory.GetFiles(path).ToList();
                foreach (string fileSrc in inFiles)
                {
                    System.IO.FileInfo file = new System.IO.FileInfo(fileSrc);
                    ContentConfig fileInIEM = filesOnIEMSite.Where(x => x.Name == file.Name).FirstOrDefault();

                    ContentConfig filesStored = null;
                    if (storedFilesContent != null)
                    {
                        filesStored = storedFilesContent.Where(x => x.Name == file.Name).FirstOrDefault();
                    }

                    if (fileInIEM != null && filesStored == null)
                    {
                        Log.Add("ERROR:  Dashboard : " + dashboardToSynch.resourceURL + " file : " + fileSrc + " is already present ", Log.Stack(), startTime, false, 15);
                        return false;
                    }
                    if (filesStored != null && fileInIEM != null && filesStored.ID != fileInIEM.ID)
                    {
                        Log.Add("ERROR:  Dashboard : " + file.Name + " file :  is already present and was not put by this BFME Synch plugin, or is has been modified  ", Log.Stack(), startTime, false, 15);
                        return false;
                    }

                }



            }
            else
            {
                if (filesOnIEMSite.Count == 0)
                {
                    Log.Add("Dashboards can be synched : no files present ", Log.Stack(), startTime, false, 15);
                }
                return true;


            }
            return true;
        }


        #endregion

        #region Sync single controlled Element


        /// <summary>
        /// Filters the server item list to site files by case-insensitive type. Null input gives an
        /// empty list, so later name lookups work on an empty list.
        /// </summary>
        private List<ContentConfig> retrieveFileElements(List<ContentConfig> besElements)
        {
            List<ContentConfig> fileElements = new List<ContentConfig>();

            if (besElements != null)
            {
                foreach (ContentConfig besElement in besElements)
                {
                    if (besElement != null)
                    {
                        if (besElement.Type.ToLower() == "sitefile")
                        {
                            fileElements.Add(besElement);
                        }
                    }
                }
            }
            return fileElements;
        }


        /// <summary>
        /// Sends the catalogue fixlet object as it is: a POST to the site's custom fixlet
        /// collection when there is no server item, otherwise a PUT to that item's resource URL. On
        /// success, the server ID is taken from a response item whose Name equals the catalogue
        /// Name. Any exception, including a failed cast, becomes a "Failed:" status instead of
        /// propagating.
        /// </summary>
        private string SyncBFMEFixlet(ContentConfig masterBFMEContent, SiteConfig slaveIEMSite, InfrastructureConfig serverIEM, ContentConfig slaveIEMContent)
        {
            string action = "add";

            if (slaveIEMContent != null)
            {

                action = "update";
            }
            try
            {
                // Without a content object there is nothing to send, and a Failed status is
                // returned.
                if (masterBFMEContent.contentObject != null)
                {

                    // update/Add  as Custom Fixlet
                    Fixlet fixlet = (Fixlet)(masterBFMEContent.contentObject);
                    BES body = new BES();
                    body.Items = new Object[] { fixlet };

                    ItemsChoiceType2[] ItemsElementName = new ItemsChoiceType2[1];
                    ItemsElementName[0] = ItemsChoiceType2.Fixlet;
                    body.ItemsElementName = ItemsElementName;
                    // EscapeDataString encodes the whole name as one path segment; for example "My
                    // Site" becomes "My%20Site".
                    string urlCustomSite = System.Uri.EscapeDataString(slaveIEMSite.siteObject.Name);
                    string uri = serverIEM.Url + "/api/fixlets/custom/" + urlCustomSite;
                    if (slaveIEMContent != null)
                        uri = slaveIEMContent.resourceURL;

                    // The same BES body serves both calls; only the verb and the URL differ.
                    RESTResult r = null;
                    if (slaveIEMContent == null)
                        r = REST.RESTAPI.postREST(uri, serverIEM.credentials, body);

                    else
                        r = REST.RESTAPI.putREST(uri, serverIEM.credentials, body);

                    if (!r.isError)
                    {


                        // A success response without items keeps the earlier ID, and the returned
                        // text still reports success.
                        if (r.besapi != null && r.besapi.Items != null)
                        {
                            if (debugLevel >= 2)
                            {
                                Log.Add("\t\t" + action + " Successful!", Log.Stack(), startTime, false, 15);
                            }
                            // Each response item is cast to BESAPIFixlet; when names repeat, the
                            // last matching item's ID is kept.
                            foreach (BESAPIFixlet besapiFixlet in r.besapi.Items)
                            {
                                if (besapiFixlet.Name.Equals(masterBFMEContent.Name))
                                {
                                    masterBFMEContent.ID = besapiFixlet.ID;
                                }
                            }

                        }
                        if (action == "update")
                        {
                            // Both success texts contain Successful, which updateContent tests
                            // before moving lastSyncModified forward.
                            return "Updated Successful!";
                        }
                        else
                        {
                            return "Added Successful!";
                        }

                    }
                    else
                    {
                        Log.Add("\t\tERROR:  Unable to " + action + " fixlet to slave infrastructure." + Environment.NewLine + r.ErrorMessage, Log.Stack(), startTime, true, 15);
                        return "Failed:  Unable to " + action + " Destination Fixlet!";
                    }
                }
                else
                {
                    Log.Add("\t\tERROR:  Unable to retrieve source fixlet from Master infrastructure." + Environment.NewLine, Log.Stack(), startTime, true, 15);
                    return "Failed:  Unable to retrieve Source Fixlet!";

                }
            }
            catch (System.Exception ex)
            {
                Log.Add("\t\tExeption updating or creating content for BFME " + masterBFMEContent.GetType() + " ID :" + masterBFMEContent.BFME_ID + Environment.NewLine, Log.Stack(), startTime, true, 15);
                Log.Add("\t\t Message :" + ex.Message + Environment.NewLine, Log.Stack(), startTime, true, 15);
                Log.Add("\t\t Stack trace :" + ex.StackTrace + Environment.NewLine, Log.Stack(), startTime, true, 15);
                return "Failed:  Unable to update Fixlet!";
            }


        }

        /// <summary>
        /// Same flow as SyncBFMEFixlet against the task collection. The Fixlet object is written as
        /// a Task element, because the choice array, not the object's class, names the element.
        /// </summary>
        private string SyncBFMETask(ContentConfig masterBFMEContent, SiteConfig slaveIEMSite, InfrastructureConfig serverIEM, ContentConfig slaveIEMContent)
        {
            string action = "add";
            if (slaveIEMContent != null)
            {
                action = "update";
            }
            try
            {
                if (masterBFMEContent.contentObject != null)
                {
                    // update/Add  as Custom Fixlet
                    Fixlet fixlet = (Fixlet)(masterBFMEContent.contentObject);
                    BES body = new BES();
                    body.Items = new Object[] { fixlet };

                    ItemsChoiceType2[] ItemsElementName = new ItemsChoiceType2[1];
                    ItemsElementName[0] = ItemsChoiceType2.Task;
                    body.ItemsElementName = ItemsElementName;
                    string urlCustomSite = System.Uri.EscapeDataString(slaveIEMSite.siteObject.Name);
                    string uri = serverIEM.Url + "/api/tasks/custom/" + urlCustomSite;
                    if (slaveIEMContent != null)
                        uri = slaveIEMContent.resourceURL;

                    RESTResult r = null;
                    if (slaveIEMContent == null)
                        r = REST.RESTAPI.postREST(uri, serverIEM.credentials, body);

                    else
                        r = REST.RESTAPI.putREST(uri, serverIEM.credentials, body);

                    if (!r.isError)
                    {
                        if (r.besapi != null && r.besapi.Items != null)
                        {
                            if (debugLevel >= 2)
                            {
                                Log.Add("\t\t" + action + " Successful!", Log.Stack(), startTime, false, 15);
                            }

                            foreach (BESAPITask besapiTask in r.besapi.Items)
                            {
                                if (besapiTask.Name.Equals(masterBFMEContent.Name))
                                {
                                    {
                                        masterBFMEContent.ID = besapiTask.ID;
                                        if (besapiTask.Name.Equals(masterBFMEContent.Name))
                                        {
                                            masterBFMEContent.ID = besapiTask.ID;
                                        }
                                    }
                                }
                            }

                        }
                        if (action == "update")
                        {
                            return "Updated Successful!";
                        }
                        else
                        {
                            return "Added Successful!";
                        }
                    }
                    else
                    {
                        Log.Add("\t\tERROR:  Unable to " + action + " task to slave infrastructure." + r.ErrorMessage, Log.Stack(), startTime, true, 15);
                        return "Failed:  Unable to " + action + " Destination Task!";

                    }
                }
                else
                {
                    Log.Add("\t\tERROR:  Unable to retrieve source task from Master infrastructure.", Log.Stack(), startTime, true, 15);
                    return "Failed:  Unable to retrieve Source Task!";

                }
            }
            catch (System.Exception ex)
            {
                Log.Add("\t\tExeption updating or creating content for BFME " + masterBFMEContent.GetType() + " ID :" + masterBFMEContent.BFME_ID + Environment.NewLine, Log.Stack(), startTime, true, 15);
                Log.Add("\t\t Message :" + ex.Message + Environment.NewLine, Log.Stack(), startTime, true, 15);
                Log.Add("\t\t Stack trace :" + ex.StackTrace + Environment.NewLine, Log.Stack(), startTime, true, 15);
                return "Failed:  Unable to update Fixlet!";
            }


        }

        /// <summary>
        /// Same flow against the analysis collection. Auto-activation is switched off on the
        /// catalogue object itself first, so the change also stays on the in-memory item.
        /// </summary>
        private string SyncBFMEAnalysis(ContentConfig masterBFMEContent, SiteConfig slaveIEMSite, InfrastructureConfig serverIEM, ContentConfig slaveIEMContent)
        {

            string action = "add";
            if (slaveIEMContent != null)
            {
                action = "update";
            }
            try
            {
                if (masterBFMEContent.contentObject != null)
                {
                    // update/Add  as Custom Fixlet
                    Analysis analysis = (Analysis)(masterBFMEContent.contentObject);

                    //turn off auto activation
                    analysis.AutoActivate = false;
                    // The Specified flag must be true, or the serializer leaves the AutoActivate
                    // element out and the false value is not sent.
                    analysis.AutoActivateSpecified = true;

                    BES body = new BES();
                    body.Items = new Object[] { analysis };
                    ItemsChoiceType2[] ItemsElementName = new ItemsChoiceType2[1];
                    ItemsElementName[0] = ItemsChoiceType2.Analysis;
                    body.ItemsElementName = ItemsElementName;
                    string urlCustomSite = System.Uri.EscapeDataString(slaveIEMSite.siteObject.Name);
                    string uri = serverIEM.Url + "/api/analyses/custom/" + urlCustomSite;
                    if (slaveIEMContent != null)
                        uri = slaveIEMContent.resourceURL;

                    RESTResult r = null;
                    if (slaveIEMContent == null)
                        r = REST.RESTAPI.postREST(uri, serverIEM.credentials, body);

                    else
                        r = REST.RESTAPI.putREST(uri, serverIEM.credentials, body);

                    if (!r.isError)
                    {
                        if (r.besapi != null && r.besapi.Items != null)
                        {
                            if (debugLevel >= 2)
                            {
                                Log.Add("\t\t" + action + " Successful!", Log.Stack(), startTime, false, 15);
                            }
                            foreach (BESAPIAnalysis besapiAnalysis in r.besapi.Items)
                            {
                                if (besapiAnalysis.Name.Equals(masterBFMEContent.Name))
                                {
                                    masterBFMEContent.ID = besapiAnalysis.ID;

                                }
                            }

                        }
                        if (action == "update")
                        {
                            return "Updated Successful!";
                        }
                        else
                        {
                            return "Added Successful!";
                        }
                    }
                    else
                    {
                        Log.Add("\t\tERROR:  Unable to " + action + " analysis to slave infrastructure." + Environment.NewLine + r.ErrorMessage, Log.Stack(), startTime, true, 15);
                        return "Failed:  Unable to " + action + " Destination Analysis!";

                    }
                }
                else
                {
                    Log.Add("\t\tERROR:  Unable to retrieve source analysis from Master infrastructure." + Environment.NewLine, Log.Stack(), startTime, true, 15);
                    return "Failed:  Unable to retrieve Source Analysis!";

                }
            }

            catch (System.Exception ex)
            {
                Log.Add("\t\tExeption updating or creating content for BFME ID :" + masterBFMEContent.BFME_ID + Environment.NewLine, Log.Stack(), startTime, true, 15);
                Log.Add("\t\t Message :" + ex.Message + Environment.NewLine, Log.Stack(), startTime, true, 15);
                Log.Add("\t\t Stack trace :" + ex.StackTrace + Environment.NewLine, Log.Stack(), startTime, true, 15);
                return "Failed:  Unable to update Fixlet!";
            }


        }


        /// <summary>
        /// Uploads a dashboard's extracted files from its cache folder to the server site. A file
        /// counts as already placed when the server and the file record both have it under the same
        /// name and ID. A placed file is re-uploaded only if the dashboard changed since its last
        /// sync; any other file is uploaded regardless. AddFile updates the file record, which is
        /// saved when online. Returns "Successful!" unless an upload failed or an exception was
        /// thrown.
        /// </summary>
        private string SyncBFMEDashboard(ContentConfig masterBFMEContent, SiteConfig slaveIEMSite, InfrastructureConfig serverIEM, List<ContentConfig> filesOnIEMSite, List<ContentConfig> filesStoredForIEMSite)
        {
            string returnMsg = "Successful!";


            string path = pluginPath + @"\cache\dashboard\" + masterBFMEContent.BFME_ID;
            ContentConfig found = null;
            List<string> foundFileNames = new List<string>();
            string BFMEIDToUpdate = "";

            try
            {
                // Only top-level files of the folder are read, so anything extracted into
                // subfolders is not uploaded.
                List<String> files = Directory.GetFiles(path).ToList();
                foreach (String fileSrc in files)
                {
                    System.IO.FileInfo file = new System.IO.FileInfo(fileSrc);


                    // dash.zip itself and the readme file are not uploaded.
                    if (file.Extension != ".zip" && !file.Name.ToLower().Equals("readme.md"))
                    {
                        if (filesOnIEMSite != null && filesStoredForIEMSite != null)
                        {
                            ContentConfig fileInIEM = filesOnIEMSite.Where(x => x.Name == file.Name).FirstOrDefault();
                            ContentConfig filestored = filesStoredForIEMSite.Where(x => x.Name == file.Name).FirstOrDefault();
                            if (fileInIEM != null && filestored != null && fileInIEM.ID == filestored.ID)
                            {
                                found = fileInIEM;
                                // Remembers which dashboard the matched file was recorded under;
                                // after several matches, the last one wins.
                                BFMEIDToUpdate = filestored.BFME_ID;
                                foundFileNames.Add(fileInIEM.Name);

                            }
                            else
                            {
                                found = null;
                            }
                        }
                        else
                        {
                            found = null;
                        }

                        // Example: when LastModified equals lastSyncModified, only files not
                        // already placed are uploaded. After a catalogue edit the two differ, and
                        // every file is uploaded again, placed ones by delete and post.
                        if (masterBFMEContent.LastModified != masterBFMEContent.lastSyncModified || found == null)
                        {
                            if (AddFile(fileSrc, slaveIEMSite, serverIEM, filesStoredForIEMSite, found, masterBFMEContent.BFME_ID) != "Successful!")
                            {
                                // One failed file marks the status as failed, but the loop goes on
                                // with the remaining files.
                                returnMsg = "Failed:  Unable to add destination files! " + path + @"\" + fileSrc;
                            }
                        }
                    }

                }
                // Remove all older files if the dashboard ID has been changed, previous version, so it will have to be deleted
                if (!string.IsNullOrEmpty(BFMEIDToUpdate) && BFMEIDToUpdate != masterBFMEContent.BFME_ID && masterBFMEContent.BFME_OldVersionIDs != null && masterBFMEContent.BFME_OldVersionIDs.Contains(BFMEIDToUpdate))
                {
                    // Example: dashboard 12 with old version 10 matched a file recorded under 10,
                    // so every file still recorded under 10 is deleted from the server. Files that
                    // AddFile re-uploaded in this call were already re-recorded under 12 and are
                    // not picked up.
                    List<string> matchingFilesToDelete = filesStoredForIEMSite.Where(x => x.BFME_ID == BFMEIDToUpdate).Select(x => x.ID).ToList();
                    if (matchingFilesToDelete != null && matchingFilesToDelete.Count > 0)
                    {
                        foreach (string fileToDelete in matchingFilesToDelete)
                        {
                            try
                            {
                                string uri = filesOnIEMSite.Where(x => x.ID == fileToDelete).FirstOrDefault().resourceURL;
                                REST.RESTAPI.deleteREST(uri, serverIEMCreds);

                            }
                            catch (System.Exception)
                            {
                            }
                        }
                    }
                    else
                    {
                        Log.Add("No file to Delete ", Log.Stack(), startTime, false, 15);
                    }
                }

            }
            catch (System.Exception ex)
            {
                Log.Add("Error: exeption adding das files on site :" + slaveIEMSite, Log.Stack(ex), startTime, true, 15);
                Log.Add("Error:" + ex.Message, Log.Stack(ex), startTime, true, 15);
                returnMsg = "Failed: exception adding files on site :" + slaveIEMSite;
            }


            //////// Only if reading from bigfix.me
            if (!offlineSynch)
            {
                // store the file content list in a dashboard content
                Log.Add("Saving File Site List for the dashboard " + masterBFMEContent.BFME_ID, Log.Stack(), startTime, false, 15);
                string msg = null;
                try
                {
                    // The whole shared file record for the server site is saved after each
                    // dashboard, so the stored state stays current even if a later dashboard
                    // fails.
                    msg = REST.DashboardData.Save(slaveIEMSite.siteObject.Name + "_Dashboard_Files", filesStoredForIEMSite, serverIEMCreds, startTime, debugLevel);
                    if (!string.IsNullOrEmpty(msg) && msg.ToLower().StartsWith("error:"))
                    {
                        Log.Add("\terror saving dashboard data for files in dashboard:" + masterBFMEContent.BFME_ID, Log.Stack(), startTime, false, 15);
                    }
                    Log.Add("\tSave Complete!", Log.Stack(), startTime, false, 15);
                }
                catch (System.Exception ex)
                {
                    string ErrorMessageMsg = ex.Message;
                    for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                        ErrorMessageMsg += Environment.NewLine + ex1.Message;
                    Log.Add("Error:" + ErrorMessageMsg, Log.Stack(ex), startTime, true, 15);
                }
            }
            else
            {
                Log.Add("\tNot saving _Content info for offline synch!", Log.Stack(), startTime, false, 15);
            }

            return returnMsg;
        }

        /// <summary>
        /// Downloads the dashboard zip from its catalogue resource URL into
        /// cache\dashboard\&lt;BFME_ID&gt;\dash.zip and extracts the entries there. It overwrites
        /// existing files and skips README.md and entries that would land outside the folder.
        /// Callers test only whether the result contains Failed. When the download fails offline
        /// and the folder already exists, the cached files are reused and success is reported.
        /// </summary>
        private string retrieveDashboard(ContentConfig masterBFMEContent)
        {
            if (masterBFMEContent.resourceURL != null)
            {
                try
                {
                    //Must download it from bfme
                    string resourceURLin = masterBFMEContent.resourceURL;
                    string path = pluginPath + @"\cache\dashboard\" + masterBFMEContent.BFME_ID;
                    // Existence is checked before the download, so the offline fallback can tell
                    // whether earlier files are available.
                    bool exists = System.IO.Directory.Exists(path);
                    //HACK TO REMOVE /api for localhost that is used for other calls as it does not support 
                    if (masterBFMEContent.resourceURL.Contains("localhost"))
                    {
                        // Every /api segment is removed for a localhost catalogue, in line with
                        // the alternate download path in retrieveAllFromBigfixMe.
                        resourceURLin = masterBFMEContent.resourceURL.Replace("/api", "");
                    }

                    RESTResult r = REST.RESTAPI.getREST(resourceURLin, BFMECreds, false);
                    if (!r.isError)
                    {

                        if (debugLevel >= 2)
                        {
                            Log.Add("\t\t Zip dashbaord files dowloaded Successful!", Log.Stack(), startTime, false, 15);
                        }


                        if (!exists)
                            System.IO.Directory.CreateDirectory(path);
                        // The zip stays in the folder after extraction, which is why
                        // SyncBFMEDashboard skips .zip files.
                        r.SaveToDisk(path + @"\dash.zip");
                        string result = "Successful!";


                        // A download that is not a valid zip is not extracted, yet success is
                        // still returned, so any files already in the folder are used.
                        if (ZipFile.IsZipFile(path + @"\dash.zip", true))
                        {
                            using (ZipFile zip = ZipFile.Read(path + @"\dash.zip"))
                            {
                                foreach (ZipEntry entry in zip)
                                {
                                    string filename = Path.GetFileName(entry.FileName);
                                    if (filename != null && filename != "" & !Path.GetFileName(filename).Equals("README.md"))
                                    {
                                        // Entry names can hold relative segments;
                                        // isEntryInsideFolder keeps each entry from being written
                                        // outside the dashboard folder.
                                        if (isEntryInsideFolder(path, entry.FileName))
                                        {
                                            entry.Extract(path, ExtractExistingFileAction.OverwriteSilently);
                                        }
                                        else
                                        {
                                            Log.Add("\t\t Skipping zip entry outside dashboard folder: " + entry.FileName, Log.Stack(), startTime, true, 15);
                                        }

                                    }

                                }
                            }
                        }
                        return result;
                    }
                    else
                    {
                        //once the dashboard has been retrieved once the sync can work offline grabbing the dashboards  from the bigfme/cache/dashboard/(dash_id)
                        if (offlineSynch)
                        {
                            if (exists)
                            {
                                Log.Add("\n\\Offline Synch: using the cashed dashboards files " + Environment.NewLine, Log.Stack(), startTime, true, 15);
                                return "Successful:  Using offline files for dashboard " + masterBFMEContent.BFME_ID;
                            }
                        }

                        Log.Add("\t\tERROR:  Unable to retrieve source files from BFME for dashboard: " + masterBFMEContent.BFME_ID + Environment.NewLine, Log.Stack(), startTime, true, 15);
                        return "Failed:  Unable to retrieve dashboard: " + masterBFMEContent.BFME_ID;
                    }

                }
                catch (System.Exception ex)
                {
                    Log.Add("\t\tERROR:  Unable to  sync dashbaord ." + Environment.NewLine + ex.Message, Log.Stack(), startTime, true, 15);
                    return "Failed:  Unable to  retrieve dashboard files :" + masterBFMEContent.resourceURL;
                }
            }
            else
            {
                Log.Add("\t\tERROR:  Unable to retrieve source files from BFME." + Environment.NewLine, Log.Stack(), startTime, true, 15);
                return "Failed:  Unable to retrieve BFME files!";

            }

        }

        /// <summary>
        /// Resolves both paths fully and checks, ignoring case, that the target starts with the
        /// folder path plus a separator. Example: folder C:\p\cache\dashboard\42 and entry
        /// ../43/a.html resolve to C:\p\cache\dashboard\43\a.html, which fails the prefix test. The
        /// added separator also keeps a sibling folder such as 42x from passing. Any path error
        /// counts as outside.
        /// </summary>
        private static bool isEntryInsideFolder(string baseFolder, string entryName)
        {
            try
            {
                string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string targetPath = Path.GetFullPath(Path.Combine(baseFolder, entryName));
                return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uploads one local file to the server site's file collection and records it in
        /// filesForDashboard under the dashboard's BFME_ID. With foundFile set, the server copy is
        /// deleted first, and the upload replaces the record of the same name. If that delete
        /// fails, the method stops and the old file stays. Returns exactly "Successful!" on
        /// success, the value SyncBFMEDashboard compares against.
        /// </summary>
        private string AddFile(string filePath, SiteConfig slaveIEMSite, InfrastructureConfig serverIEM, List<ContentConfig> filesForDashboard, ContentConfig foundFile, string Dash_BFME_id)
        {
            string result = "add";
            string urlCustomSite = System.Uri.EscapeDataString(slaveIEMSite.siteObject.Name);
            string uri;
            // The site named ActionSite uses the master site endpoint instead of a custom site's
            // file collection.
            if (slaveIEMSite.Site == "ActionSite")
            {
                uri = serverIEM.Url + "/api/site/master";
            }
            else
            {
                uri = serverIEM.Url + "/api/site/custom/" + urlCustomSite + "/files";
            }


            RESTResult r = null;
            if (foundFile != null && foundFile.Name != null)
            {
                string resourceForDelete = foundFile.resourceURL;

                if (debugLevel >= 2)
                {
                    Log.Add("\t\t" + resourceForDelete + " is file to update! ", Log.Stack(), startTime, false, 15);
                }
                result = "Update";
                r = REST.RESTAPI.deleteREST(resourceForDelete, serverIEM.credentials);
                if (!r.isError)
                {
                    r = REST.RESTAPI.postREST(uri, serverIEM.credentials, filePath);

                }
                else
                {
                    if (debugLevel >= 2)
                    {
                        Log.Add("\t\t" + uri + " is file cannot be deleted! ", Log.Stack(), startTime, false, 15);
                    }
                    return "Failed:  Unable to delete a file to update it !";
                }
            }
            else
            {
                result = "Add";


                r = REST.RESTAPI.postREST(uri, serverIEM.credentials, filePath);


            }
            if (!r.isError)
            {
                if (debugLevel >= 2)
                {
                    Log.Add("\t\t" + result + " Successful!", Log.Stack(), startTime, false, 15);
                }

                if (r.besapi != null && r.besapi.Items != null)
                {
                    if (debugLevel >= 2)
                    {
                        Log.Add("\t\t" + result + " Successful! ", Log.Stack(), startTime, false, 15);
                    }
                    // Each file in the response is recorded with the server's new ID. While the
                    // server file is unchanged, the next conflict check then sees matching IDs and
                    // treats the file as placed by this sync.
                    foreach (BESAPISiteFile siteFile in r.besapi.Items)
                    {
                        if (result == "Add")
                        {
                            ContentConfig fileToStore = new ContentConfig();
                            fileToStore.resourceURL = siteFile.Resource;
                            fileToStore.BFME_ID = Dash_BFME_id;
                            fileToStore.ID = siteFile.ID;
                            fileToStore.Name = siteFile.Name;
                            fileToStore.Type = "SiteFile";
                            fileToStore.contentObject = siteFile;
                            filesForDashboard.Add(fileToStore);
                        }
                        else
                        {
                            // The record is found by the old file's name, removed, and re-added
                            // with the new ID, resource and dashboard ID, so a file taken over
                            // from an old dashboard version moves to the current one.
                            ContentConfig fileToStore = filesForDashboard.Where(x => x.Name == foundFile.Name).FirstOrDefault();
                            if (fileToStore != null)
                            {
                                filesForDashboard.Remove(fileToStore);
                                fileToStore.resourceURL = siteFile.Resource;
                                fileToStore.BFME_ID = Dash_BFME_id;
                                fileToStore.ID = siteFile.ID;
                                fileToStore.Name = siteFile.Name;
                                fileToStore.Type = "SiteFile";
                                fileToStore.contentObject = siteFile;
                                filesForDashboard.Add(fileToStore);
                            }


                        }

                    }
                }

                return "Successful!";
            }
            else
            {
                Log.Add("\t\tERROR:  Unable to " + result + " file " + filePath + " to IEM site : " + slaveIEMSite.siteObject.Name + Environment.NewLine + r.ErrorMessage, Log.Stack(), startTime, true, 15);
                return "Failed:  Unable to " + result + " Destination File!";

            }


        }


        #endregion

        #region Retrieve single controlled element

        /// <summary>
        /// Builds the list of server items this sync may touch: fixlets, tasks and analyses
        /// carrying the catalogue ID or modification-time MIME field, plus every site file. Each
        /// fixlet, task and analysis is fetched individually to read its fields, so the number of
        /// requests grows with the site. A failed listing only logs a warning and the other kinds
        /// are still read; an exception returns null.
        /// </summary>
        List<ContentConfig> retrieveIEMContents(REST.Credentials credentials, string siteIEMName, string siteBFMEName)
        {
            bool bfmeObjectWithID = false;
            bool bfmeObjectWithoutID = false;
            string sitename = System.Uri.EscapeDataString(siteIEMName);
            try
            {

                List<Sync.Objects.ContentConfig> list = new List<Sync.Objects.ContentConfig>();
                Log.Add(siteIEMName + ": --------------- START retrieving content ---------------", Log.Stack(), startTime, false, 15);

                Log.Add(siteIEMName + ": Reading Fixlets ", Log.Stack(), startTime, false, 15);
                // Fixlets and tasks are read from the custom collections; analyses and files
                // switch to the master endpoints for ActionSite.
                RESTResult r = REST.RESTAPI.getREST("/api/fixlets/custom/" + sitename, credentials);
                if (!r.isError)
                {

                    if (r.besapi.Items != null)
                    {
                        foreach (object item in r.besapi.Items)
                        {
                            ContentConfig contentIEM = null;
                            contentIEM = new ContentConfig();
                            contentIEM.ID = ((BESAPIFixlet)item).ID;
                            contentIEM.Name = ((BESAPIFixlet)item).Name;
                            contentIEM.LastModified = ((BESAPIFixlet)item).LastModified;
                            contentIEM.resourceURL = ((BESAPIFixlet)item).Resource.Replace("http://", "https://");
                            contentIEM.Type = "Fixlet";

                            if (debugLevel >= 3)
                            {
                                Log.Add(siteIEMName + ": Found Fixlet  " + contentIEM.Name, Log.Stack(), startTime, false, 15);
                            }
                            //try to get the fixlet to look for the BFME_ID
                            RESTResult fixletResult = REST.RESTAPI.getREST(contentIEM.resourceURL, credentials);
                            if (!fixletResult.isError)
                            {
                                Fixlet fixlet = (Fixlet)fixletResult.bes.Items.FirstOrDefault();
                                {
                                    // The flags are declared at method level, so they are reset
                                    // for each item before its fields are scanned.
                                    bfmeObjectWithID = false;
                                    bfmeObjectWithoutID = false;
                                    foreach (FixletMIMEField mimeField in fixlet.MIMEField)
                                    {
                                        // The scan stops at the ID field. An item with only the
                                        // modification-time field is kept with no BFME_ID, which
                                        // forceUpdate later matches by name.
                                        if (mimeField.Name == "bigfixme-ID")
                                        {
                                            contentIEM.BFME_ID = mimeField.Value;
                                            if (debugLevel >= 3)
                                            {
                                                Log.Add(siteIEMName + ": Found  content " + contentIEM.resourceURL + " with BFME_ID" + contentIEM.BFME_ID, Log.Stack(), startTime, false, 15);
                                            }
                                            bfmeObjectWithID = true;
                                            break;
                                        }
                                        else if (mimeField.Name == "bigfixme-modification-time")
                                        {
                                            if (debugLevel >= 3)
                                            {
                                                Log.Add(siteIEMName + ": Found BFME content:" + contentIEM.resourceURL, Log.Stack(), startTime, false, 15);
                                            }
                                            bfmeObjectWithoutID = true;
                                        }

                                    }
                                }

                                if (bfmeObjectWithID || bfmeObjectWithoutID)
                                {
                                    list.Add(contentIEM);
                                }

                            }

                        }
                    }
                    else
                    {
                        Log.Add(siteIEMName + ": No Fixlets Exist in custom site", Log.Stack(), startTime, false, 15);
                    }
                    Log.Add(siteIEMName + ": Read Fixlets in custom site Complete!", Log.Stack(), startTime, false, 15);
                }
                else
                {
                    Log.Add(siteIEMName + ": WARNING:  Unable to retrieve fixlets", Log.Stack(), startTime, false, 15);
                }



                Log.Add(siteIEMName + ": Reading Tasks ", Log.Stack(), startTime, false, 15);
                r = REST.RESTAPI.getREST("/api/tasks/custom/" + sitename, credentials);
                if (!r.isError)
                {

                    if (r.besapi.Items != null)
                    {
                        foreach (object item in r.besapi.Items)
                        {
                            ContentConfig contentIEM = new ContentConfig();
                            contentIEM.ID = ((BESAPITask)item).ID;
                            contentIEM.Name = ((BESAPITask)item).Name;
                            contentIEM.LastModified = ((BESAPITask)item).LastModified;
                            contentIEM.Type = "Task";
                            contentIEM.resourceURL = ((BESAPITask)item).Resource.Replace("http://", "https://");
                            RESTResult taskResult = REST.RESTAPI.getREST(contentIEM.resourceURL, credentials);
                            if (!taskResult.isError)
                            {
                                Fixlet fixlet = (Fixlet)taskResult.bes.Items.FirstOrDefault();
                                {
                                    bfmeObjectWithID = false;
                                    bfmeObjectWithoutID = false;
                                    foreach (FixletMIMEField mimeField in fixlet.MIMEField)
                                    {
                                        if (mimeField.Name == "bigfixme-ID")
                                        {
                                            contentIEM.BFME_ID = mimeField.Value;
                                            if (debugLevel >= 3)
                                            {
                                                Log.Add(siteIEMName + ": Found  content " + contentIEM.resourceURL + " with BFME_ID" + contentIEM.BFME_ID, Log.Stack(), startTime, false, 15);
                                            }
                                            bfmeObjectWithID = true;
                                            break;
                                        }
                                        else if (mimeField.Name == "bigfixme-modification-time")
                                        {
                                            if (debugLevel >= 3)
                                            {
                                                Log.Add(siteIEMName + ": Found BFME content:" + contentIEM.resourceURL, Log.Stack(), startTime, false, 15);
                                            }
                                            bfmeObjectWithoutID = true;
                                        }

                                    }
                                }

                                if (bfmeObjectWithID || bfmeObjectWithoutID)
                                {
                                    list.Add(contentIEM);
                                }

                            }

                        }
                    }
                    else
                    {
                        Log.Add(siteIEMName + ": No Tasks Exist custom site", Log.Stack(), startTime, false, 15);
                    }
                    Log.Add(siteIEMName + ": Read Tasks in custom site Complete!", Log.Stack(), startTime, false, 15);
                }
                else
                {
                    Log.Add(siteIEMName + ": WARNING:  Unable to retrieve tasks ", Log.Stack(), startTime, false, 15);
                }



                Log.Add(siteIEMName + ": Reading Analyses", Log.Stack(), startTime, false, 15);
                if (siteIEMName == "ActionSite")
                {
                    r = REST.RESTAPI.getREST("/api/analyses/master", credentials);
                }
                else
                {
                    r = REST.RESTAPI.getREST("/api/analyses/custom/" + sitename, credentials);
                }

                if (!r.isError)
                {

                    if (r.besapi.Items != null)
                    {
                        foreach (object item in r.besapi.Items)
                        {
                            ContentConfig contentIEM = new ContentConfig();
                            contentIEM.ID = ((BESAPIAnalysis)item).ID;
                            contentIEM.Name = ((BESAPIAnalysis)item).Name;
                            contentIEM.LastModified = ((BESAPIAnalysis)item).LastModified;
                            contentIEM.resourceURL = ((BESAPIAnalysis)item).Resource.Replace("http://", "https://");
                            contentIEM.Type = "Analysis";
                            RESTResult analysisResult = REST.RESTAPI.getREST(contentIEM.resourceURL, credentials);

                            if (!analysisResult.isError)
                            {


                                Analysis analysis = (Analysis)analysisResult.bes.Items.FirstOrDefault();
                                {
                                    bfmeObjectWithID = false;
                                    bfmeObjectWithoutID = false;
                                    foreach (FixletMIMEField mimeField in analysis.MIMEField)
                                    {
                                        if (mimeField.Name == "bigfixme-ID")
                                        {
                                            contentIEM.BFME_ID = mimeField.Value;
                                            if (debugLevel >= 3)
                                            {
                                                Log.Add(siteIEMName + ": Found  content " + contentIEM.resourceURL + " with BFME_ID" + contentIEM.BFME_ID, Log.Stack(), startTime, false, 15);
                                            }
                                            bfmeObjectWithID = true;
                                            break;
                                        }
                                        else if (mimeField.Name == "bigfixme-modification-time")
                                        {
                                            if (debugLevel >= 3)
                                            {
                                                Log.Add(siteIEMName + ": Found BFME content:" + contentIEM.resourceURL, Log.Stack(), startTime, false, 15);
                                            }
                                            bfmeObjectWithoutID = true;
                                        }
                                    }
                                }

                                if (bfmeObjectWithID || bfmeObjectWithoutID)
                                {
                                    list.Add(contentIEM);
                                }

                            }

                        }
                    }
                    else
                    {
                        Log.Add(siteIEMName + ": No Analyses Exist ", Log.Stack(), startTime, false, 15);
                    }
                    Log.Add(siteIEMName + ": Read analysis custom Site Complete!", Log.Stack(), startTime, false, 15);
                }
                else
                {
                    Log.Add(siteIEMName + ":  WARNING:  Unable to retrieve analyses ", Log.Stack(), startTime, false, 15);
                }


                Log.Add(siteIEMName + ":  Reading All Files", Log.Stack(), startTime, false, 15);
                if (siteIEMName == "ActionSite")
                {
                    r = REST.RESTAPI.getREST("/api/site/master/files", credentials);
                }
                else
                {
                    r = REST.RESTAPI.getREST("/api/site/custom/" + sitename + "/files", credentials);
                }


                if (!r.isError)
                {

                    if (r.besapi.Items != null)
                    {
                        foreach (object item in r.besapi.Items)
                        {
                            ContentConfig contentIEM = new ContentConfig();
                            contentIEM.ID = ((BESAPISiteFile)item).ID;
                            contentIEM.Name = ((BESAPISiteFile)item).Name;
                            contentIEM.LastModified = ((BESAPISiteFile)item).LastModified;
                            contentIEM.resourceURL = ((BESAPISiteFile)item).Resource.Replace("http://", "https://");
                            contentIEM.Type = "SiteFile";
                            // Site files are kept without any tag check, so the dashboard conflict
                            // checks see every file on the site.
                            list.Add(contentIEM);
                            if (debugLevel >= 3)
                            {
                                Log.Add("\tFound " + contentIEM.Name, Log.Stack(), startTime, false, 15);
                            }

                        }
                    }
                    else
                    {
                        Log.Add(siteIEMName + ": No Files Exist ", Log.Stack(), startTime, false, 15);
                    }
                }
                else
                {
                    Log.Add(siteIEMName + ":Error retreiving Files ", Log.Stack(), startTime, false, 15);
                }

                Log.Add(siteIEMName + ": --------------- END retrieving content ---------------", Log.Stack(), startTime, false, 15);
                return list;
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
                for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                    msg += Environment.NewLine + ex1.Message;
                Log.Add(siteIEMName + ": Error:  " + msg, Log.Stack(ex), startTime, true, 15);
                Log.Add(siteIEMName + ": --------------- END with errors retrieving content ---------------", Log.Stack(), startTime, false, 15);

                return null;
            }
        }

        private ContentConfig findIEMContentGuidMatch(String siteIEMName, List<GuidTableObject> guidsTable, string compareThisForGuid, ContentConfig contentIEM)
        {
            bool foundGUID = false;
            foreach (GuidTableObject guidTable in guidsTable)
            {
                if (guidTable.resourceUrl == contentIEM.resourceURL && guidTable.guid != null)
                {
                    if (debugLevel >= 5)
                    {
                        Log.Add("Found GUID  " + guidTable.guid.ToString() + " for " + contentIEM.Name, Log.Stack(), startTime, false, 15);
                    }
                    contentIEM.guid = new Guid(guidTable.guid);
                    if (guidTable.lastModified != null)
                    {
                        contentIEM.lastSyncModified = guidTable.lastModified;
                    }


                    return contentIEM;
                }
            }
            if (!foundGUID)
            {
                GuidTableObject guidEntry = new GuidTableObject();
                guidEntry.Name = contentIEM.Name;
                guidEntry.resourceUrl = contentIEM.resourceURL;

                if (debugLevel >= 3)
                {
                    Log.Add(" GUID not found for " + contentIEM.Name, Log.Stack(), startTime, false, 15);
                }

                if (debugLevel >= 3)
                {
                    Log.Add("Look for GUID BFME match  for " + contentIEM.Name, Log.Stack(), startTime, false, 15);
                }
                foreach (GuidTableObject guidTable in guidsTable)
                {
                    if (guidTable.SlaveSite != null && guidTable.SlaveSite != "" && guidTable.SlaveSite == siteIEMName && contentIEM.Name == guidTable.Name && !guidTable.foundMatch)
                    {
                        guidTable.foundMatch = true;
                        if (debugLevel >= 3)
                        {
                            Log.Add("GUID match found" + guidTable.guid.ToString() + " for " + contentIEM.Name, Log.Stack(), startTime, false, 15);
                        }
                        guidEntry.guid = guidTable.guid;
                        guidEntry.Name = guidTable.Name;
                        contentIEM.guid = new Guid(guidTable.guid);
                        contentIEM.lastSyncModified = guidTable.lastModified;
                        break;
                    }

                }
                if (guidEntry.guid == null)
                {
                    if (debugLevel >= 3)
                    {
                        Log.Add("ERROR:  GUID NOT found", Log.Stack(), startTime, false, 15);
                    }
                    return null;
                }
            }
            return contentIEM;
        }

        /// <summary>
        /// Reads one catalogue site from the cached XML file into content records and merges in
        /// what the stored content record says about each item's last sync. Fixlets, tasks and
        /// analyses come from the BES node. From the BESAPI node, only files whose resource URL
        /// contains dashboard and whose download succeeds are kept. With saveContentInfo set and
        /// online, the merged list is saved back. Returns an empty list when no site has that name,
        /// and null on an exception.
        /// </summary>
        private List<ContentConfig> retrieveBFMESiteContents(string BFMEsiteName, bool saveContentInfo)
        {
            try
            {
                Log.Add("BFME_" + BFMEsiteName + " : ------ START  Retrieve content ------", Log.Stack(), startTime, false, 15);
                Log.Add("BFME_" + BFMEsiteName + " : Reading Content from  BFME Site", Log.Stack(), startTime, false, 15);


                List<ContentConfig> storedBFMESiteContentList = new List<ContentConfig>();
                List<ContentConfig> BFMESiteContentList = new List<ContentConfig>();
                // The stored record uses the same double JSON layout as the stored site list.
                BESAPIDashboardData dashboard = REST.DashboardData.Get(BFMEsiteName + "_Content");
                if (dashboard != null)
                {
                    JavaScriptSerializer ser = new JavaScriptSerializer();
                    Dictionary<string, string> deserializedData = ser.Deserialize<Dictionary<string, string>>(dashboard.Value);
                    storedBFMESiteContentList = ser.Deserialize<List<ContentConfig>>(deserializedData["value"]);
                }

                // A name passed with this prefix is shortened, so it compares equal to the name
                // attribute in the cached file.
                if (BFMEsiteName.StartsWith("bigfix.me "))
                {
                    BFMEsiteName = BFMEsiteName.Substring("bigfix.me ".Length);
                }
                // The cached file is parsed again on every call, so a full retrieval loads it once
                // per site.
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlBFMEFile);
                XmlNodeList xnList = doc.DocumentElement.SelectNodes("/Sites/Site");
                foreach (XmlNode n in xnList)
                {
                    string siteName = n.Attributes["name"].Value;
                    if (BFMEsiteName.Equals(siteName))
                    {
                        XmlNode BES = n.SelectSingleNode("BES");
                        if (BES != null && BES.HasChildNodes)
                        {
                            XmlNodeList xnListBESSite = BES.ChildNodes;
                            foreach (XmlNode BESSite in xnListBESSite)
                            {
                                BES besDocument = null;
                                // Each child is wrapped in its own BES root, so the serializer
                                // reads it alone and one bad item does not lose the rest of the
                                // site.
                                string outerXML = "<?xml version='1.0' encoding='UTF-8'?>" + Environment.NewLine;
                                outerXML = outerXML + "<BES xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xsi:noNamespaceSchemaLocation='BES.xsd'>";
                                outerXML = outerXML + BESSite.OuterXml;
                                outerXML = outerXML + "</BES>";
                                XmlSerializer serializer = new XmlSerializer(typeof(BES));
                                MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(outerXML));
                                string title = BESSite.InnerXml.Substring((BESSite.InnerXml.IndexOf("<Title>")), (BESSite.InnerXml.IndexOf("</Title>")));
                                try
                                {
                                    besDocument = (BES)serializer.Deserialize(stream);
                                }
                                catch (System.Exception ex)
                                {
                                    Log.Add("BFME_" + BFMEsiteName + " : Error : the following  bigfix.me element will be skipped : " + title, Log.Stack(), startTime, true, 15);
                                    Log.Add("BFME_" + BFMEsiteName + " : Reason : " + ex.Message, Log.Stack(), startTime, true, 15);
                                    Log.Add("BFME_" + BFMEsiteName + " : Exception : " + ex.InnerException, Log.Stack(), startTime, true, 15);
                                }

                                Log.Add("BFME_" + BFMEsiteName + " : Reading Fixlets/Analysis from  BFME Site", Log.Stack(), startTime, false, 15);

                                // The deserialisation above leaves besDocument null when it fails, so
                                // nothing is added for that item.
                                if (besDocument != null)
                                {
                                    foreach (object item in besDocument.Items)
                                    {
                                        ContentConfig BFMEContentRetreived = CreateBESContent(BFMEsiteName, item);
                                        if (BFMEContentRetreived.Type == null) continue;

                                        // Carrying lastSync, lastSyncModified and LastIEMServer
                                        // from the stored record lets the contents sync skip
                                        // unchanged items and notice a change of server site.
                                        ContentConfig storedBFMEContent = getStoredBFMEContent(storedBFMESiteContentList, siteName, BFMEContentRetreived);
                                        //Update stored info for processing
                                        if (storedBFMEContent != null)
                                        {
                                            BFMEContentRetreived.lastSync = storedBFMEContent.lastSync;
                                            BFMEContentRetreived.lastSyncModified = storedBFMEContent.lastSyncModified;
                                            BFMEContentRetreived.LastIEMServer = storedBFMEContent.LastIEMServer;
                                        }

                                        BFMESiteContentList.Add(BFMEContentRetreived);
                                    }
                                }
                            }
                        }
                        XmlNode BESAPI = n.SelectSingleNode("BESAPI");
                        // Get all files in the dashboard for that site
                        Log.Add("BFME_" + BFMEsiteName + " : Reading Dashboards/Files from  BFME Site", Log.Stack(), startTime, false, 15);
                        if (BESAPI != null && BESAPI.HasChildNodes)
                        {
                            XmlDocument dashboardDoc = new XmlDocument();
                            XmlDeclaration declaration = dashboardDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                            dashboardDoc.AppendChild(declaration);
                            XmlNode root = dashboardDoc.ImportNode(BESAPI, true);
                            dashboardDoc.AppendChild(root);

                            //Code needed to skip the xml parsing error due to the new line present in the contents of the xml read from bigfixme

                            StringWriter sw = new StringWriter();
                            XmlTextWriter xw = new XmlTextWriter(sw);
                            dashboardDoc.WriteTo(xw);
                            string dashboardXML = sw.ToString();

                            XmlSerializer serializer = new XmlSerializer(typeof(BESAPI));
                            byte[] encodedString = Encoding.UTF8.GetBytes(dashboardXML);
                            MemoryStream stream = new MemoryStream(encodedString);
                            // Unlike the per-item BES handling, a failure to deserialise this node
                            // is not caught here and makes the whole method return null.
                            BESAPI besapi = (BESAPI)serializer.Deserialize(stream);
                            foreach (object item in besapi.Items)
                            {
                                try
                                {
                                    BESAPISiteFile siteFile = (BESAPISiteFile)item;

                                    ContentConfig BFMEContentRetreived = new ContentConfig();
                                    BFMEContentRetreived.Selected = "true";
                                    BFMEContentRetreived.ID = "";
                                    // Dashboards are recognised by a resource URL containing
                                    // dashboard and a name shaped __FILE_NAME__:…__TITLE__:title,
                                    // optionally followed by __VersionChain__:ids. Example: a
                                    // title part "Patch View__VersionChain__:10,11" gives Name
                                    // "Patch View" and old versions 10 and 11.
                                    if (siteFile.Resource.Contains("dashboard") && siteFile.Name.Contains("__TITLE__:") && siteFile.Name.StartsWith("__FILE_NAME__:"))
                                    {
                                        string name = siteFile.Name.Substring((siteFile.Name.IndexOf("__TITLE__:") + "__TITLE__:".Length));
                                        BFMEContentRetreived.Name = name;

                                        if (siteFile.Name.Contains("__VersionChain__:"))
                                        {
                                            string oldIDs = siteFile.Name.Substring((siteFile.Name.IndexOf("__VersionChain__:") + "__VersionChain__:".Length));
                                            string nameWithoutChain = name.Substring(0, name.IndexOf("__VersionChain__"));
                                            BFMEContentRetreived.Name = nameWithoutChain;
                                            if(oldIDs.Contains(",")) {
                                                BFMEContentRetreived.BFME_OldVersionIDs = oldIDs.Split(',').ToList<string>();
                                            }else
                                            {
                                                BFMEContentRetreived.BFME_OldVersionIDs = new List<string>();
                                                BFMEContentRetreived.BFME_OldVersionIDs.Add(oldIDs);
                                            }
                                            
                                        }

                                        BFMEContentRetreived.Type = "Dashboard";
                                        if (siteFile.Resource != null)
                                        {
                                            // BFME_ID is the last path segment of the resource and
                                            // must parse as an integer. Example: …/dashboard/42
                                            // gives 42; a trailing slash leaves it empty, and the
                                            // throw below skips the item with a log entry.
                                            int indexRes = siteFile.Resource.LastIndexOf("/") + 1;
                                            if (indexRes < siteFile.Resource.Length)
                                            {
                                                BFMEContentRetreived.BFME_ID = siteFile.Resource.Substring(indexRes, (siteFile.Resource.Length - indexRes));
                                            }

                                        }
                                        if (string.IsNullOrEmpty(BFMEContentRetreived.BFME_ID) || !Int32.TryParse(BFMEContentRetreived.BFME_ID, out int result))
                                        {
                                            throw new Exception("No BFME_ID retreived for dashboard: " + name);

                                        }


                                    }
                                    else
                                    {
                                        BFMEContentRetreived.Name = siteFile.Name;
                                        // Other site files keep their file name and follow the
                                        // same ID rule.
                                        BFMEContentRetreived.Type = "Sitefile";
                                        if (siteFile.Resource != null)
                                        {
                                            int indexRes = siteFile.Resource.LastIndexOf("/") + 1;
                                            if (indexRes < siteFile.Resource.Length)
                                            {
                                                BFMEContentRetreived.BFME_ID = siteFile.Resource.Substring(indexRes, (siteFile.Resource.Length - indexRes));
                                            }

                                        }
                                        if (string.IsNullOrEmpty(BFMEContentRetreived.BFME_ID) || !Int32.TryParse(BFMEContentRetreived.BFME_ID, out int result))
                                        {
                                            throw new Exception("No BFME_ID retreived for file: " + siteFile.Name);

                                        }


                                    }

                                    BFMEContentRetreived.resourceURL = siteFile.Resource;
                                    // LastModified1 is the file's modification text, compared
                                    // later with lastSyncModified to decide re-uploads.
                                    BFMEContentRetreived.LastModified = siteFile.LastModified1;

                                    // retrieveDashboard runs here as a side effect, so a dashboard
                                    // enters the list only when its files are in its cache folder.
                                    if (siteFile.Resource.Contains("dashboard") && !retrieveDashboard(BFMEContentRetreived).Contains("Failed"))
                                    {

                                        ContentConfig storedBFMEContent = getStoredBFMEContent(storedBFMESiteContentList, siteName, BFMEContentRetreived);
                                        //Update stored info for processing
                                        if (storedBFMEContent != null)
                                        {
                                            BFMEContentRetreived.lastSync = storedBFMEContent.lastSync;
                                            BFMEContentRetreived.lastSyncModified = storedBFMEContent.lastSyncModified;
                                            BFMEContentRetreived.LastIEMServer = storedBFMEContent.LastIEMServer;
                                            BFMESiteContentList.Add(BFMEContentRetreived);
                                        }
                                        else
                                        {
                                            BFMESiteContentList.Add(BFMEContentRetreived);
                                        }
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    Log.Add("BFME_" + BFMEsiteName + " : Exception : Erron parsing  BES API file content in xml ", Log.Stack(), startTime, false, 15);
                                    Log.Add("BFME_" + BFMEsiteName + " : Exception : " + ex.Message, Log.Stack(), startTime, false, 15);
                                    Log.Add("BFME_" + BFMEsiteName + " : Exception : " + ex.StackTrace, Log.Stack(), startTime, false, 15);
                                }
                            }
                        }

                        if (saveContentInfo && !offlineSynch)
                        {
                            Log.Add("BFME_" + BFMEsiteName + " : _Content Saving stored info in " + siteName + "_Content", Log.Stack(), startTime, false, 15);
                            string status = REST.DashboardData.Save(siteName + "_Content", BFMESiteContentList.ToList(), serverIEMCreds, startTime, debugLevel);
                            if (!string.IsNullOrEmpty(status) && status.ToLower().StartsWith("error:"))
                            {
                                Log.Add("\tError Saving content info ! " + status, Log.Stack(), startTime, false, 15);

                            }
                            Log.Add("BFME_" + BFMEsiteName + " : _Content Save Complete!", Log.Stack(), startTime, false, 15);

                        }
                        else
                        {
                            Log.Add("BFME_" + BFMEsiteName + " : Not saving/updating BFME _Content for offline use !", Log.Stack(), startTime, false, 15);
                        }

                        // Only the first Site element with the matching name is read.
                        return BFMESiteContentList;
                    }
                }
                Log.Add("BFME_" + BFMEsiteName + " : ------ END  Retrieve content ------", Log.Stack(), startTime, false, 15);
                return BFMESiteContentList;

            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
                for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                    msg += Environment.NewLine + ex1.Message;
                Log.Add("BFME_" + BFMEsiteName + " :Error:  " + msg, Log.Stack(ex), startTime, true, 15);
                Log.Add("BFME_" + BFMEsiteName + " : ------ END With ERROR  Retrieve content ------", Log.Stack(), startTime, false, 15);

                return null;
            }

        }

        /// <summary>
        /// Maps one deserialised BES item to a content record. The switch is on the runtime type
        /// name. FixletWithActions is treated as "Fixlet", so it is synced through the fixlet
        /// endpoint. Any other type falls through and returns a record with no Type, which the
        /// caller skips. The local BES object is built but not returned.
        /// </summary>
        private ContentConfig CreateBESContent(string BFMEsiteName, object item)
        {
            BES result;
            ContentConfig BFMEContentRetreived = new ContentConfig();
            BFMEContentRetreived.Selected = "true";
            switch (item.GetType().Name)
            {
                case "Fixlet":
                    {

                        Fixlet fixlet = (Fixlet)item;
                        extractBfmeMimeFields(BFMEContentRetreived, fixlet);

                        result = new BES();
                        result.Items = new object[] { fixlet };
                        result.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Fixlet };
                        BFMEContentRetreived.ID = "";
                        BFMEContentRetreived.Name = fixlet.Title;
                        BFMEContentRetreived.LastModified = fixlet.LastModified;
                        // Only spaces are escaped in these catalogue URLs.
                        BFMEContentRetreived.resourceURL = BFMECreds.Url + "/fixlet/" + BFMEsiteName.Replace(" ", "%20") + "/" + fixlet.Title.Replace(" ", "%20");
                        BFMEContentRetreived.Type = "Fixlet";

                        BFMEContentRetreived.contentObject = fixlet;
                        break;
                    }
                case "FixletWithActions":
                    {

                        Fixlet fixlet = (Fixlet)item;
                        extractBfmeMimeFields(BFMEContentRetreived, fixlet);

                        result = new BES();
                        result.Items = new object[] { fixlet };
                        result.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Fixlet };
                        BFMEContentRetreived.ID = "";
                        BFMEContentRetreived.Name = fixlet.Title;
                        BFMEContentRetreived.LastModified = fixlet.LastModified;
                        BFMEContentRetreived.resourceURL = BFMECreds.Url + "/fixlet/" + BFMEsiteName.Replace(" ", "%20") + "/" + fixlet.Title.Replace(" ", "%20");
                        BFMEContentRetreived.Type = "Fixlet";
                        BFMEContentRetreived.contentObject = fixlet;
                        break;
                    }
                case "Analysis":
                    {

                        Analysis analysis = (Analysis)item;
                        extractBfmeMimeFields(BFMEContentRetreived, analysis);
                        result = new BES();
                        result.Items = new object[] { analysis };
                        result.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Analysis };
                        BFMEContentRetreived.ID = "";
                        BFMEContentRetreived.Name = analysis.Title;
                        BFMEContentRetreived.LastModified = analysis.LastModified;
                        BFMEContentRetreived.resourceURL = BFMECreds.Url + "/analysis/" + BFMEsiteName.Replace(" ", "%20") + "/" + analysis.Title.Replace(" ", "%20");
                        BFMEContentRetreived.Type = "Analysis";
                        BFMEContentRetreived.contentObject = analysis;
                        break;
                    }
                case "Task":
                    {

                        Fixlet fixlet = (Fixlet)item;
                        extractBfmeMimeFields(BFMEContentRetreived, fixlet);


                        result = new BES();
                        result.Items = new object[] { fixlet };
                        result.ItemsElementName = new ItemsChoiceType2[] { ItemsChoiceType2.Task };
                        BFMEContentRetreived.ID = "";
                        BFMEContentRetreived.Name = fixlet.Title;
                        BFMEContentRetreived.LastModified = fixlet.LastModified;
                        BFMEContentRetreived.resourceURL = BFMECreds.Url + "/fixlet/" + BFMEsiteName.Replace(" ", "%20") + "/" + fixlet.Title.Replace(" ", "%20");
                        BFMEContentRetreived.Type = "Task";
                        BFMEContentRetreived.contentObject = fixlet;
                        break;
                    }
            }

            return BFMEContentRetreived;
        }

        /// <summary>
        /// Copies the catalogue MIME fields onto the record: the ID, the old version IDs split on
        /// commas, and the modification time, which also overwrites the fixlet's own LastModified.
        /// A time in the "r" pattern is rewritten in the same month/day/year text used for the sync
        /// stamps; any other text is kept raw. The loop stops early only after all three fields
        /// were seen.
        /// </summary>
        private void extractBfmeMimeFields(ContentConfig contentBFMERetreived, Fixlet fixlet)
        {
            DateTime oDate;
            bool foundLastModdate = false;
            bool foundId = false;
            bool foundOldVersion = false;
            foreach (var mimeField in fixlet.MIMEField)
            {
                if (mimeField.Name == "bigfixme-modification-time")
                {
                    fixlet.LastModified = mimeField.Value;
                    // Because CreateBESContent reads LastModified from the fixlet after this call,
                    // the comparison with lastSyncModified uses this normalised text.
                    if (DateTime.TryParseExact(mimeField.Value, "r", new CultureInfo("en-US"), System.Globalization.DateTimeStyles.None, out oDate))
                    {
                        fixlet.LastModified = oDate.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                    }
                    foundLastModdate = true;
                }

                if (mimeField.Name == "bigfixme-ID")
                {
                    contentBFMERetreived.BFME_ID = mimeField.Value;
                    foundId = true;
                }
                if (mimeField.Name == "bigfixme-versions-ids")
                {
                    contentBFMERetreived.BFME_OldVersionIDs = new List<string>();
                    string oldVersionIDsString = mimeField.Value;
                    if (oldVersionIDsString.Contains(","))
                    {
                        // Example: "120,150" gives 120 and 150, and a single "150" gives a
                        // one-item list.
                        contentBFMERetreived.BFME_OldVersionIDs = oldVersionIDsString.Split(',').ToList<string>();
                    }else
                    {
                        contentBFMERetreived.BFME_OldVersionIDs.Add(mimeField.Value);
                    };
                    foundOldVersion = true;                    
                }

                if (foundId && foundLastModdate)
                {
                    if(foundOldVersion)
                    {
                        break;
                    }
                    
                }

            }
        }



        /// <summary>
        /// Finds the stored record for a catalogue item. First it looks for the same Type and
        /// BFME_ID. Failing that, and only if the item's ID appears nowhere in the stored list, it
        /// takes the first stored record of the same type whose ID is among the item's old version
        /// IDs. Example: stored Fixlet 150 and catalogue Fixlet 200 with old version 150 return the
        /// 150 record, so its stamps and LastIEMServer carry over to 200. Returns null for a null
        /// or empty list.
        /// </summary>
        private ContentConfig getStoredBFMEContent(List<ContentConfig> storedBfmeSiteContent, string siteNameXml, ContentConfig contentBFMERetreived)
        {
            if (storedBfmeSiteContent != null && storedBfmeSiteContent.Count > 0)
            {
                Log.Add("BFME_" + siteNameXml + " : Start update stored info retrieved for " + contentBFMERetreived.BFME_ID, Log.Stack(), startTime, false, 15);

                // Chek first for type and bfme_id
                ContentConfig storedTypeMatch = storedBfmeSiteContent.Where(x => x.Type == contentBFMERetreived.Type && x.BFME_ID == contentBFMERetreived.BFME_ID).FirstOrDefault();
                if (storedTypeMatch != null)
                {
                    if (debugLevel >= 3)
                    {
                        Log.Add("BFME_" + siteNameXml + ": Found in stored sites _Content " + contentBFMERetreived.Type + " BFME_ID : " + contentBFMERetreived.BFME_ID, Log.Stack(), startTime, false, 15);
                    }
                    return storedTypeMatch;
                }
                // Chek if id of  the contained element is present somewhere else  in an  old version
                else
                {
                    List<String> allStoredIDs = storedBfmeSiteContent.Select(x => x.BFME_ID).ToList();
                    foreach (ContentConfig storedBfmeOldContent in storedBfmeSiteContent.Where(x => x.Type == contentBFMERetreived.Type).ToList())
                    {
                        if (!allStoredIDs.Contains(contentBFMERetreived.BFME_ID) && contentBFMERetreived.BFME_OldVersionIDs != null && contentBFMERetreived.BFME_OldVersionIDs.Contains(storedBfmeOldContent.BFME_ID))
                        {
                            if (debugLevel >= 3)
                            {
                                Log.Add("BFME_" + siteNameXml + ": Found in stored sites content Old version for " + contentBFMERetreived.Type + " BFME_ID : " + contentBFMERetreived.BFME_ID, Log.Stack(), startTime, false, 15);
                            }
                            return storedBfmeOldContent;
                        }
                    }
                }
            }
            return null;
        }

        #endregion


    }
}
