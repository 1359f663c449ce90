/*
 * Prepares a management server for the sync tool through its REST API: it makes sure a custom site
 * exists, uploads tool files into it, imports task fixlets from .bes files, and removes an older
 * install fixlet it finds in other sites. Every call uses the Credentials held by the instance,
 * and progress and errors go to Log.Add stamped with the instance's startTime. The target site
 * comes from the static InstallSiteName, and the value "ActionSite" makes the file and fixlet
 * listings, putFile and deleteFile use master action site paths. createBigfixMeSyncSite comes
 * first in a run, because importInstallFixlets and importBigfixMeSyncFiles post into that site.
 * Most public methods report their outcome as a status string, while deleteOriginalInstallFixlet
 * returns nothing and logs any exception it catches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using REST;
using BES_Namespace = REST.BES_Namespace;
using BESAPI_Namespace = REST.BESAPI_Namespace;


namespace Sync
{
    /// <summary>
    /// One instance holds one server connection and one run's start time. Dispose has an empty
    /// body, so a using block only marks scope and frees nothing.
    /// </summary>
    public class Install : IDisposable
    {
        /// <summary>
        /// Every RESTAPI call receives these credentials. putFile, deleteFile and
        /// importInstallFixlets put its Url in front of the path they post to, while the other
        /// calls pass a path that starts with /api.
        /// </summary>
        private Credentials serverIEMCreds;


        public virtual void Dispose()
        {
        }

        #region members
        /// <summary>
        /// The constructor overwrites this default. The value is passed to every Log.Add as the
        /// timestamp for the run.
        /// </summary>
        public DateTime startTime = DateTime.Now.ToLocalTime();
        /// <summary>
        /// This field is static and public, so changing it moves the target site for every
        /// instance. createBigfixMeSyncSite and importInstallFixlets always build custom-site paths
        /// from it, even when it is "ActionSite".
        /// </summary>
        static public string InstallSiteName = "Bigfix.me Sync";
        /// <summary>
        /// findAndDeleteInstallFixletInSite matches this name against fixlet names with exact,
        /// case-sensitive string equality.
        /// </summary>
        static public string installFixletName = "Install/Upgrade Synchronization BFME Plugin to v1.0.0";
        /// <summary>
        /// This is the threshold for optional log lines: 2 or more logs successful uploads and
        /// deletes, and 3 or more also logs found fixlets and files. The default of 10 logs all of
        /// them.
        /// </summary>
        int debugLevel = 10;
        #endregion


        #region constructors
        //Version 6.018
        public Install(DateTime StartTime, Credentials credentials, int DebugLevel = 10)
        {
            this.serverIEMCreds = credentials;
            this.startTime = StartTime;
            this.debugLevel = DebugLevel;
        }
        #endregion



        #region INSTALL_BigfixMeSyncExe
        /// <summary>
        /// if site Not exists , Create it
        /// Version 6.018
        /// </summary>
        public string createBigfixMeSyncSite()
        {
            // Existence is tested with a GET on the site resource. Any error result, not only a
            // missing site, leads to the create path below.
            Log.Add("\tCheck if site " + InstallSiteName + " exists.", Log.Stack(), startTime, false, 15);
            // The name is part of the URL path, so spaces become %20. For "Bigfix.me Sync" the
            // path is /api/site/custom/Bigfix.me%20Sync.
            RESTResult result = RESTAPI.getREST("/api/site/custom/" + InstallSiteName.Replace(" ", "%20"), serverIEMCreds, true);
            if (!result.isError)
            {
                Log.Add("\t\tIEM site " + InstallSiteName + " already exists , no creation is needed", Log.Stack(), startTime, false, 15);
                return "Successful";
            }
            else
            {
                Log.Add("\tAdding Install Site --" + InstallSiteName + "--  IEM", Log.Stack(), startTime, false, 15);
                string status = "";
                // The request body is a BES document whose single item is the new site.
                BES_Namespace.Site site = new BES_Namespace.Site();

                site.Name = InstallSiteName;
                site.Description = "\r\nThis site contains all the files for bigfixMe Synchronization tool";
                site.ToXML();
                BES_Namespace.BES sites = new BES_Namespace.BES();
                sites.Items = new object[] { site };
                // Items and ItemsElementName are parallel arrays, so the Site entry at index 0
                // names the element the serializer writes for the object at index 0.
                sites.ItemsElementName = new BES_Namespace.ItemsChoiceType2[] { BES_Namespace.ItemsChoiceType2.Site };

                // A failed post comes back as a "Failed:" status string rather than an exception,
                // so callers must check the returned text.
                result = RESTAPI.postREST("/api/sites", serverIEMCreds, sites);
                if (!result.isError)
                {
                    Log.Add("\t\tIEM site adding Successful!", Log.Stack(), startTime, false, 15);
                    BESAPI_Namespace.BESAPICustomSite site1 = (BESAPI_Namespace.BESAPICustomSite)
                        result.besapi.Items[0];
                    status = "Successful";
                }
                else
                {
                    Log.Add("\t\tERROR:  Unable to create IEM site." + Environment.NewLine + result.ErrorMessage, Log.Stack(), startTime, true, 15);
                    status = "Failed: Unable to create IEM site.";
                }
                return status;
            }
        }

        /// <summary>
        /// put file to a site
        /// Version 6.020
        /// </summary>
        /// <param name="fileName">path to file</param>
        /// <returns></returns>
        private string putFile(string fileName)
        {
            string urlToPost;
            // "ActionSite" stands for the master action site, whose files path is used instead of
            // a custom-site path.
            if (InstallSiteName == "ActionSite") { urlToPost = serverIEMCreds.Url + "/api/site/master/files"; }
            else { urlToPost = serverIEMCreds.Url + "/api/site/custom/" + InstallSiteName + "/files"; }

            // fileName is passed to RESTAPI.postREST as the payload. importBigfixMeSyncFiles
            // passes the short name of a copy it has just placed in the current directory.
            RESTResult result = RESTAPI.postREST(urlToPost, serverIEMCreds, fileName);
            if (!result.isError)
            {
                if (debugLevel >= 2)
                {
                    Log.Add("\t Add Successful!", Log.Stack(), startTime, false, 15);
                }
                // importBigfixMeSyncFiles compares against exactly "Successful!", including the
                // exclamation mark, so the two strings must change together.
                return "Successful!";
            }
            Log.Add("\t\tERROR:  Unable to Add file to site " + InstallSiteName + " Msg : " + Environment.NewLine + result.ErrorMessage, Log.Stack(), startTime, true, 15);
            return "Failed:  Unable to Add Destination file!";
        }

        /// <summary>
        /// delete file from a site
        /// Version 6.020
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string deleteFile(string fileID, string fileName)
        {
            string urlToPost;
            // This builds the same site-relative path as putFile, but it addresses one file by its
            // ID under /file/ (singular) rather than the /files collection.
            if (InstallSiteName == "ActionSite") { urlToPost = serverIEMCreds.Url + "/api/site/master/file/" + fileID; }
            else { urlToPost = serverIEMCreds.Url + "/api/site/custom/" + InstallSiteName + "/file/" + fileID; }

            RESTResult result = RESTAPI.deleteREST(urlToPost, serverIEMCreds);
            if (!result.isError)
            {
                if (debugLevel >= 2)
                {
                    Log.Add("\t\t File Deleted Successful!", Log.Stack(), startTime, false, 15);
                }
                return "Successful!";
            }
            Log.Add("\t\tERROR:  Unable to update file to site " + InstallSiteName + " Msg : " + Environment.NewLine + result.ErrorMessage, Log.Stack(), startTime, true, 15);
            return "Failed:  Unable to update Destination file!";
        }

        /// <summary>
        /// dltetes the original Install Fixlet, usage old customers migrating to new version     
        /// Version 6.042
        /// </summary>
        public void deleteOriginalInstallFixlet()
        {
            // The search stops at the first successful deletion. The master action site is tried
            // first, then each custom site in the order the server lists them.
            try
            {
                if (findAndDeleteInstallFixletInSite("ActionSite"))
                {
                    Log.Add("\tFound and deleted the original install fixlet in master action site", Log.Stack(), startTime, false, 15);
                    return;
                }
                //getting all custom sites:
                Log.Add("\tReading IEM custome Sites from " + serverIEMCreds.Url, Log.Stack(), startTime, false, 15);

                // A failed site listing is thrown into the catch below, so it only reaches the log
                // and the method returns normally.
                RESTResult result = RESTAPI.getREST("/api/sites", serverIEMCreds, true);
                if (result.isError) { throw new Exception(result.ErrorMessage); }

                if (result.besapi.Items != null)
                {
                    foreach (object site in result.besapi.Items)
                    {
                        // The listing holds more than one kind of site. Only items whose runtime
                        // type name contains BESAPICustomSite are cast and searched.
                        if (!site.ToString().Contains("BESAPICustomSite")) continue;
                        if (site.ToString().Contains("BESAPICustomSite"))
                        {
                            // The tool's own site is skipped, so a fixlet with the same name that
                            // importInstallFixlets placed there is not removed.
                            if (((BESAPI_Namespace.BESAPICustomSite)site).Name != InstallSiteName)
                            {
                                //look for install Fixlet in this site
                                if (findAndDeleteInstallFixletInSite(((BESAPI_Namespace.BESAPICustomSite)site).Name))
                                {
                                    Log.Add("\tFound and deleted the original fixlet!", Log.Stack(), startTime, false, 15);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string errorMessages = ex.Message;
                // Inner exception messages are appended one per line. An outer message A with
                // inner messages B and C logs "Error:  A", then B and C on the following lines.
                for (Exception ex1 = ex.InnerException; ex1 != null; ex1 = ex1.InnerException)
                {
                    errorMessages += Environment.NewLine + ex1.Message;
                }
                Log.Add("Error:  " + errorMessages, Log.Stack(ex), startTime, true, 15);
            }

        }

        /// <summary>
        /// look for the original install fixlet
        /// Version 6.042
        /// </summary>
        /// <param name="siteName"></param>
        /// <returns></returns>
        private bool findAndDeleteInstallFixletInSite(string siteName)
        {

            Log.Add("Look for Install Fixlets in  IEM Site: " + siteName, Log.Stack(), startTime, false, 15);

            RESTResult result = null;
            // "ActionSite" selects the master fixlet list, and any other name is looked up as a
            // custom site.
            if (siteName == "ActionSite")
            { result = RESTAPI.getREST("/api/fixlets/master", serverIEMCreds, true); }
            else { result = RESTAPI.getREST("/api/fixlets/custom/" + siteName, serverIEMCreds, true); }

            if (!result.isError)
            {
                if (result.besapi.Items != null)
                {
                    foreach (object item in result.besapi.Items)
                    {
                        // Only the first fixlet with a matching name is deleted. The result is
                        // true only if the DELETE on that fixlet's Resource URL succeeds, so a
                        // failed delete returns false and the caller moves on to the next site.
                        if (((BESAPI_Namespace.BESAPIFixlet)item).Name == Install.installFixletName)
                        {
                            if (debugLevel >= 3)
                            { Log.Add("Found Install Fixlet in IEM Site: " + siteName, Log.Stack(), startTime, false, 15); }
                            return !RESTAPI.deleteREST(((BESAPI_Namespace.BESAPIFixlet)item).Resource, serverIEMCreds).isError;
                        }
                    }
                }
                else
                {
                    Log.Add("\tNo Fixlets Exist in IEM Site : " + siteName, Log.Stack(), startTime, false, 15);
                }

                Log.Add("\tFind install Fixlet in IEM Site : " + siteName + " Complete!", Log.Stack(), startTime, false, 15);
            }
            else
            {
                Log.Add("WARNING:  Unable to retrieve fixlets from " + siteName, Log.Stack(), startTime, false, 15);
            }
            // False covers three cases: no matching name, a site with no fixlets, and a listing
            // that failed and was only logged as a warning.
            return false;
        }

        /// <summary>
        /// Find Install fixlet and name match
        /// Version 6.042
        /// </summary>
        /// <param name="siteName"></param>
        /// <param name="fixletName"></param>
        /// <returns></returns>
        private bool findInstallFixletInSite(string siteName, string fixletName)
        {

            Log.Add("Look for Install Fixlets in  IEM Site: " + siteName, Log.Stack(), startTime, false, 15);

            RESTResult result = null;
            // This is the same lookup as findAndDeleteInstallFixletInSite, but it only reads, and
            // the caller supplies the name to match.
            if (siteName == "ActionSite")
            { result = RESTAPI.getREST("/api/fixlets/master", serverIEMCreds, true); }
            else { result = RESTAPI.getREST("/api/fixlets/custom/" + siteName, serverIEMCreds, true); }

            if (!result.isError)
            {
                if (result.besapi.Items != null)
                {
                    foreach (object item in result.besapi.Items)
                    {
                        if (((BESAPI_Namespace.BESAPIFixlet)item).Name == fixletName)
                        {
                            if (debugLevel >= 3)
                            { Log.Add("Found --" + fixletName + "-- Fixlet in IEM Site: " + siteName, Log.Stack(), startTime, false, 15); }
                            return true;
                        }
                    }
                }
                else
                {
                    Log.Add("\tNo Fixlets Exist in IEM Site : " + siteName, Log.Stack(), startTime, false, 15);
                }

                Log.Add("\tCannot find --" + fixletName + "-- in IEM Site : " + siteName + " Complete!", Log.Stack(), startTime, false, 15);
            }
            else
            {
                Log.Add("WARNING:  Unable to retrieve fixlets from " + siteName, Log.Stack(), startTime, false, 15);
            }
            // A failed listing also returns false, so importInstallFixlets then posts the fixlet
            // without knowing whether it is already there.
            return false;
        }

        /// <summary>
        /// import Install and config fixlets , if not exist adds them
        /// Version 6.042
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string importInstallFixlets(string path)

        {
            // Any failed post sets this flag. The loop keeps going, so one bad file does not stop
            // the files after it.
            bool importfailed = false;

            //get all .BES files from directory
            List<string> fixletFiles = Directory.GetFiles(path, "*.bes").ToList();
            // Only *.bes files directly in path are read, not files in subdirectories.
            // Directory.GetFiles throws if path does not exist.
            foreach (string file in fixletFiles)
            {

                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                StringWriter sw = new StringWriter();
                XmlTextWriter xw = new XmlTextWriter(sw);
                // The parsed document is written back to a string, and the serializer then reads
                // the same XML from a UTF-8 byte stream.
                doc.WriteTo(xw);
                string myxml = sw.ToString();

                XmlSerializer serializer = new XmlSerializer(typeof(BES_Namespace.BES));

                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(myxml);
                MemoryStream stream = new MemoryStream(byteArray);

                // The duplicate check uses the first /BES/Task/Title node. If the document's root
                // item is not a Task, title stays empty.
                XmlNodeList titleNode = doc.DocumentElement.SelectNodes("/BES/Task/Title");
                string title = "";
                if (titleNode != null && titleNode.Count > 0)
                {
                    //if we have name get it
                    title = titleNode.Item(0).InnerText;
                }
                BES_Namespace.BES besTask = (BES_Namespace.BES)serializer.Deserialize(stream);

                // ItemsElementName is reset to a single Task entry, which labels Items[0] as a
                // Task element when the object is serialized for the post.
                besTask.ItemsElementName = new BES_Namespace.ItemsChoiceType2[] { BES_Namespace.ItemsChoiceType2.Task };

                // Fixlets are looked up by title in InstallSiteName, but the post below always
                // uses the custom-site fixlet URL.
                if (!findInstallFixletInSite(InstallSiteName, title))
                {
                    string urlToPost = serverIEMCreds.Url + "/api/fixlets/custom/" + InstallSiteName;
                    RESTResult result = RESTAPI.postREST(urlToPost, serverIEMCreds, besTask);
                    if (!result.isError)
                    {
                        if (debugLevel >= 2)
                        {
                            Log.Add("\t\t Add Successful the fixlet :" + file, Log.Stack(), startTime, false, 15);
                        }
                    }
                    else
                    {
                        importfailed = true;
                        Log.Add("\t\tERROR:  Unable to ADD install fixlet : " + file + " " + Environment.NewLine + result.ErrorMessage, Log.Stack(), startTime, true, 15);
                    }
                }
                else
                {
                    // A fixlet that is already present is logged with the error flag set, but it
                    // does not set importfailed, so it does not affect the returned status.
                    Log.Add("\t\tINFO:  fixlet : " + file + " already present", Log.Stack(), startTime, true, 15);
                }
            }

            if (importfailed)
            {
                return "ERROR: failed to import some install fixlets";
            }
            else
            {
                return "Successful";
            }
        }

        /// <summary>
        /// import Bigfix.me files to the site
        /// Version 6.020
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public string importBigfixMeSyncFiles(string directory, bool isUpgrade = false)
        {
            // directory + "/" serves as the existence check and also as the prefix stripped from
            // each path to get its short name.
            if (Directory.Exists(directory + "/"))
            {
                List<string> files = Directory.GetFiles(directory + "/").ToList();
                // More than 50 files stops the run before any upload, so a wrong directory is not
                // partly uploaded.
                if (files.Count > 50)
                {
                    Log.Add("ERROR:  directory : " + directory + " contains more then 50 files ther is an error... " + Directory.GetCurrentDirectory(),
                                Log.Stack(), startTime, false, 15);
                    return "ERROR: Failed to put files ";
                }
                foreach (string file in files)
                {
                    FileInfo info = new FileInfo(file);
                    // 5242880 bytes is 5 × 1024 × 1024. A larger file ends the run, but files
                    // earlier in the list have already been uploaded by then.
                    if (info != null && info.Length > 5242880)
                    {
                        //greateer then 5 MB
                        Log.Add("ERROR:  file : " + file + " is  bigger than 5 Mb will not be uploaded... " + Directory.GetCurrentDirectory(),
                             Log.Stack(), startTime, false, 15);
                        return "ERROR: Failed to put files ";

                    }
                    //Replace original folder in path
                    bool fileExist = false;
                    // For directory "files" and the entry "files/a.exe", shortpathFile is "a.exe".
                    // The copy in the current directory replaces any earlier one and is the file
                    // putFile uploads, so the site file name matches the source name.
                    string shortpathFile = file.Replace(directory + "/", "");
                    // File.Delete does not throw when the file is absent, so the first copy into
                    // the current directory also succeeds.
                    File.Delete(shortpathFile);
                    File.Copy(file, shortpathFile);
                    Log.Add("Putting Files from  Site: " + InstallSiteName, Log.Stack(), startTime, false, 15);

                    RESTResult result = null;
                    // The site's file list is fetched again for each file, so every comparison
                    // sees the site's current contents.
                    if (InstallSiteName == "ActionSite")
                    { result = RESTAPI.getREST("/api/site/master/files", serverIEMCreds, true); }
                    else
                    { result = RESTAPI.getREST("/api/site/custom/" + InstallSiteName + "/files", serverIEMCreds, true); }

                    if (!result.isError)
                    {
                        if (result.besapi.Items != null)
                        {
                            foreach (Object item in result.besapi.Items)
                            {
                                BESAPI_Namespace.BESAPISiteFile sitefile = (BESAPI_Namespace.BESAPISiteFile)item;
                                // Names are compared exactly with the short name. Without
                                // isUpgrade, a match keeps the existing file. With isUpgrade, the
                                // existing file is deleted by its Resource URL and fileExist stays
                                // false, so the file is uploaded again below.
                                if (sitefile.Name == shortpathFile)
                                {
                                    if (!isUpgrade)
                                    {
                                        fileExist = true;
                                        if (debugLevel >= 3)
                                        { Log.Add("\tFound file " + shortpathFile + " in site : " + InstallSiteName, Log.Stack(), startTime, false, 15); }
                                        break;
                                    }
                                    else
                                    {
                                        result = RESTAPI.deleteREST(sitefile.Resource, serverIEMCreds);
                                        if (result.isError)
                                        {
                                            //for upgrade ERROR!
                                            if (debugLevel >= 2)
                                            {
                                                Log.Add("\t\t" + sitefile.Resource + " file cannot be deleted! ", Log.Stack(), startTime, false, 15);
                                            }

                                            // A failed delete during an upgrade ends the whole
                                            // import. Files processed before it stay updated, and
                                            // the rest are left untouched.
                                            return "Failed:  Unable to delete a file to update it !";

                                        }
                                        break;
                                    }
                                }
                            }
                        }

                        else
                        {
                            Log.Add("\tNo files Exist in site " + InstallSiteName, Log.Stack(), startTime, false, 15);
                        }
                    }
                    else
                    {
                        // When the listing fails, fileExist stays false, so the file is uploaded
                        // anyway.
                        Log.Add("WARNING:  Unable to retrieve files from site " + InstallSiteName, Log.Stack(), startTime, false, 15);
                    }
                    if (!fileExist)
                    {
                        string putResult = putFile(shortpathFile);
                        Log.Add("Info:  Adding file " + shortpathFile, Log.Stack(), startTime, false, 15);
                        // Any result other than "Successful!" stops the loop, so later files are
                        // not uploaded.
                        if (putResult != "Successful!")
                        {
                            //for upgrede install ERROR!
                            Log.Add("ERROR:  Failed to put file : " + shortpathFile + " in site " + InstallSiteName,
                                     Log.Stack(), startTime, false, 15);
                            return "ERROR: Failed to put file : " + shortpathFile + " in site " + InstallSiteName;
                        }
                    }
                }
                return "Successful!";
            }
            else
            {
                Log.Add("ERROR:  cannot find  : " + directory + " in site " + Directory.GetCurrentDirectory(), Log.Stack(), startTime, false, 15);
                return "ERROR: Failed to put files ";
            }

        }
        #endregion
    }
}
