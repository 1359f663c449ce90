/*
 * Writes timestamped entries to one XML log file per run, named from the run's start time, and
 * prunes older log files. Add echoes each message to the console. Then, under one lock, it loads
 * or creates the shared document, appends an entry carrying caller details from a StackFrame, and
 * saves the file. Stack supplies that frame, either the throw point of an exception or the calling
 * method. SaveLog copies a run's log to a _Synch file and keeps only the newest five such copies.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace REST
{
    public class Log
    {
        /// <summary>
        /// One document is shared by all calls and its contents are replaced or extended by each
        /// Add, so it is only touched inside the lock.
        /// </summary>
        static private XmlDocument _doc = new XmlDocument();
        private static readonly object Locker = new object();

        public static void DebugPrintTrace(string message)
        {

            var stackTrace = new StackTrace(true);
            var stackFrame = stackTrace.GetFrame(1);  // 0 = this function so use 1

            Console.WriteLine("Trace " + stackFrame.GetMethod().Name + " " + stackFrame.GetFileName() + ":" + stackFrame.GetFileLineNumber());
            Console.WriteLine(message);
        }

        /// <summary>
        /// With an exception, frame 0 of its trace is the method where it was thrown; without one
        /// the trace is of the current call. File and line details are filled only when symbol
        /// information is available.
        /// </summary>
        public static StackFrame Stack(Exception ex = null)
        {
            StackTrace stackTrace = null;
            StackFrame stackFrame = null;
            if (ex != null)
            {
                stackTrace = new StackTrace(ex, true);
                stackFrame = stackTrace.GetFrame(0);  
            }
            else
            {
                stackTrace = new StackTrace(true);
                stackFrame = stackTrace.GetFrame(1);  // 0 = this function so use 1
            }
            return stackFrame;
        }

        /// <summary>
        /// The file name is startTime to the minute, so every call with the same startTime appends
        /// to the same file. Pruning of older logs runs only when that file does not exist yet,
        /// that is, on a run's first entry.
        /// </summary>
        public static void Add(string msg, StackFrame logicalPath, DateTime startTime, bool isError = false, int keepLogs = 15)
        {
            Console.WriteLine(msg);
            string cleanup = null;
            // cleanup logs
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "\\" + startTime.ToString("yyyyMMddHHmm") + ".xml";
            lock (Locker)
            {
                // Loading replaces whatever the shared document held, so the new entry follows
                // those written by earlier calls of the same run.
                if (File.Exists(filePath))
                {
                    _doc.Load(filePath);
                }
                else
                {
                    XmlElement entries = _doc.CreateElement("entries");
                    _doc.AppendChild(entries);

                    try
                    {
                        var files = Directory.GetFiles(Path.GetDirectoryName(filePath), "*.xml").OrderBy(@file => @file).ToList();
                        // Names sort oldest first and all but the last keepLogs - 1 are taken:
                        // with keepLogs 15 and 20 .xml files, the first 6 are taken. With fewer
                        // files the count is negative and Take returns nothing.
                        files = files.Take(files.ToList().Count - (keepLogs - 1)).ToList();

                        if(files.Count > 0)
                        {
                            Console.WriteLine("Cleaning up the following log files:");
                            cleanup = "Cleaning up the following log files:";
                            bool cleaned = false;
                            foreach (var file in files)
                            {
                                if(!String.IsNullOrEmpty(file))
                                {
                                    // Only names of twelve digits, any character, then xml are
                                    // deleted, so _Synch copies and other xml files are kept.
                                    Match match = Regex.Match(Path.GetFileName(file), @"[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9].xml");
                                    if (match.Success)
                                    {
                                        Console.WriteLine(file.Replace(AppDomain.CurrentDomain.BaseDirectory, ""));
                                        cleanup = cleanup + Environment.NewLine + "\t" + file;
                                        try
                                        {
                                            // cleaned is set before the delete, so a failed delete
                                            // still counts and only suppresses the "nothing to
                                            // clean up" note.
                                            cleaned = true;
                                            System.IO.File.Delete(file);
                                        }
                                        catch (Exception ex)
                                        {
                                            Console.WriteLine("Cleanup Failed:  " + ex.Message);
                                            cleanup = cleanup + Environment.NewLine + "\tCleanup Failed:  " + ex.Message;
                                        }
                                    }
                                }
                            }
                            if (cleaned == false)
                            {
                                Console.WriteLine("No logs match required criteria, nothing to clean up.");
                                cleanup = cleanup + Environment.NewLine + "\tNo logs match required criteria, nothing to clean up.";
                            }
                        }
                    
                    }
                    catch (Exception ex)
                    {
                        // A failure listing the folder replaces the cleanup text, so it is still
                        // written as its own entry below.
                        cleanup = "Files Cleanup Exception:  " + ex.Message;
                    }
                }

                XmlElement entry = (XmlElement)_doc.DocumentElement.AppendChild(_doc.CreateElement("entry"));
                string txt = "";
                // output cleanup result and log this run has started...but not really.  startTime has to exist
                if (!string.IsNullOrEmpty(cleanup))
                {
                    // The cleanup report gets its own entry with fixed attributes, written before
                    // the caller's entry; entry is then pointed at a fresh element for the
                    // caller's message.
                    entry.SetAttribute("function", "Add");
                    entry.SetAttribute("filename", "Log.cs");
                    entry.SetAttribute("linenumber", "0");
                    entry.AppendChild(_doc.CreateElement("timestamp")).InnerText = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                    entry.AppendChild(_doc.CreateElement("errorstate")).InnerText = "False";
                    txt = cleanup.Trim();
                    // InnerXml parses its text as markup, so text containing angle brackets or
                    // ampersands is wrapped in CDATA to stay literal.
                    if (txt.Contains("<") || txt.Contains(">") || txt.Contains("&"))
                        txt = "<![CDATA[" + txt + "]]>";
                    entry.AppendChild(_doc.CreateElement("message")).InnerXml = txt;
                    // new entry
                    entry = (XmlElement)_doc.DocumentElement.AppendChild(_doc.CreateElement("entry"));
                }
                
                if (!string.IsNullOrEmpty(logicalPath.GetMethod().Name))
                    entry.SetAttribute("function", logicalPath.GetMethod().Name);

                if (!string.IsNullOrEmpty(logicalPath.GetFileName()))
                    entry.SetAttribute("filename", Path.GetFileName(logicalPath.GetFileName()));

                int fileLine = logicalPath.GetFileLineNumber();
                // An int's text is never empty, so linenumber is always set, as 0 when the frame
                // has no line information.
                if (!string.IsNullOrEmpty(fileLine.ToString()))
                    entry.SetAttribute("linenumber", logicalPath.GetFileLineNumber().ToString());
                
                entry.AppendChild(_doc.CreateElement("timestamp")).InnerText = DateTime.Now.ToUniversalTime().ToString("MM/dd/yyyy HH:mm:ss tt");
                entry.AppendChild(_doc.CreateElement("errorstate")).InnerText = isError.ToString();
                txt = msg.Trim();
                if (txt.Contains("<") || txt.Contains(">")  || txt.Contains("&"))
                    txt = "<![CDATA[" + txt + "]]>";
                entry.AppendChild(_doc.CreateElement("message")).InnerXml = txt;

                // The whole document is rewritten on every call, so the file on disk holds every
                // entry so far.
                _doc.Save(filePath);
                
            }
        }
        
        /// <summary>
        /// Copies the run's log, found by the same minute-precision name as Add, to a _Synch file,
        /// overwriting any earlier copy of that name; without a log it does nothing.
        /// </summary>
        public static void SaveLog(DateTime startTime)
        {
            string cleanup = null;
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "\\" + startTime.ToString("yyyyMMddHHmm") + ".xml";
            string synchFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\" + startTime.ToString("yyyyMMddHHmm") + "_Synch.xml";
            if (File.Exists(filePath))
            {
                File.Copy(filePath, synchFilePath, true);
                
                //cleanup
                try
                {
                    // Errors while listing or deleting are swallowed by the outer catch, so
                    // pruning never makes SaveLog throw.
                    var files = Directory.GetFiles(Path.GetDirectoryName(synchFilePath), "*_Synch.xml").OrderBy(@file => @file).ToList();
                    if (files.ToList().Count > 5)
                    {
                        // Names sort oldest first, so with 8 _Synch files the first 3 are taken
                        // and the newest 5 remain.
                        files = files.Take(files.ToList().Count - 5).ToList();

                        Console.WriteLine("Cleaning up the following log files:");
                        cleanup = "Cleaning up the following log files:";
                        bool cleaned = false;
                        foreach (var file in files)
                        {
                            if(!String.IsNullOrEmpty(file))
                            {
                                // Only names of twelve digits followed by _Synch.xml are deleted;
                                // a failed delete is reported on the console and the loop
                                // continues.
                                Match match = Regex.Match(Path.GetFileName(file), @"[0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9][0-9]_Synch.xml");
                                if (match.Success)
                                {
                                    Console.WriteLine(file.Replace(AppDomain.CurrentDomain.BaseDirectory, ""));
                                    cleanup = cleanup + Environment.NewLine + "\t" + file;
                                    try
                                    {
                                        cleaned = true;
                                        System.IO.File.Delete(file);
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Cleanup Failed:  " + ex.Message);
                                    }
                                }
                            }
                         }
                        if (cleaned == false)
                            Console.WriteLine("No _Synch logs match required criteria, nothing to clean up.");
                    }
                }
                catch(Exception)
                {}
            }
        }
    }
}
