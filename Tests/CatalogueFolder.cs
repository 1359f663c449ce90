/*
 * Builds catalogue content on disk under a unique temporary root. Site adds a site directory with
 * its site.conf and returns its path; the static Content and Dashboard then write items and
 * dashboards into that path. Call Site first, because Content writes into the site directory
 * without creating it.
 */
using System;
using System.IO;

namespace Tests
{
    /// <summary>Writes a catalogue folder in the layout the catalogue stand-in serves.</summary>
    public class CatalogueFolder
    {
        /// <summary>
        /// The GUID in "N" form gives each instance its own root, so tests never share files;
        /// nothing here deletes the root.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "catalogue-" + Guid.NewGuid().ToString("N"));

        public CatalogueFolder()
        {
            Directory.CreateDirectory(Path);
        }

        public string Site(string name, bool isPrivate, string description = "From the catalogue")
        {
            var dir = System.IO.Path.Combine(Path, name);
            Directory.CreateDirectory(dir);
            // site.conf holds two key=value lines, with private written as the literal true or
            // false.
            File.WriteAllText(System.IO.Path.Combine(dir, "site.conf"), "description=" + description + "\nprivate=" + (isPrivate ? "true" : "false") + "\n");
            return dir;
        }

        /// <summary>A .bes file holding one Fixlet, Task, Analysis or other item with the catalogue's MIME fields.</summary>
        public static void Content(string site, string kind, string title, string id, string modified = "Tue, 01 Dec 2026 10:00:00 GMT", string versions = null)
        {
            // Values are spliced in as raw text, so callers must pass XML-safe strings; the
            // versions field is added only when one is given.
            var mime = "<MIMEField><Name>bigfixme-ID</Name><Value>" + id + "</Value></MIMEField>"
                + "<MIMEField><Name>bigfixme-modification-time</Name><Value>" + modified + "</Value></MIMEField>"
                + (versions == null ? "" : "<MIMEField><Name>bigfixme-versions-ids</Name><Value>" + versions + "</Value></MIMEField>");
            var body = kind == "Analysis"
                ? "<Property Name=\"P\" ID=\"1\">true</Property>"
                : "<DefaultAction ID=\"Action1\"><ActionScript>// " + title + "</ActionScript></DefaultAction>";
            // Files are named kind-id.bes, so a Fixlet with id 11 gives Fixlet-11.bes, and a
            // repeated kind and id overwrites the earlier file.
            File.WriteAllText(System.IO.Path.Combine(site, kind + "-" + id + ".bes"),
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><BES><" + kind + "><Title>" + title + "</Title><Description>d</Description>"
                + "<Relevance>true</Relevance>" + mime + "<Domain>BESC</Domain>" + body + "</" + kind + "></BES>");
        }

        public static string Dashboard(string site, string id, string title, string replaces = null, params string[] files)
        {
            var dir = System.IO.Path.Combine(site, "dashboards", id);
            Directory.CreateDirectory(dir);
            File.WriteAllText(System.IO.Path.Combine(dir, "dashboard.conf"), "title=" + title + "\n" + (replaces == null ? "" : "replaces=" + replaces + "\n"));
            // Each extra file's text is the title and the file name, so title D1 and file d1.js
            // give "D1 d1.js".
            foreach (var file in files)
                File.WriteAllText(System.IO.Path.Combine(dir, file), title + " " + file);
            return dir;
        }
    }
}
