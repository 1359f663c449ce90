/*
 * Holds one content item's sync record. JavaScriptSerializer writes the strings, the list of old
 * version IDs and guid, and it skips the [ScriptIgnore] resource URL and contentObject.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Sync.Objects
{
    public class ContentConfig
    {
        public string ID { get; set; }
        public string Type { get; set; }

        public string Name { get; set; }

        public string BFME_ID { get; set; }

        public string LastModified { get; set; }
        public string LastIEMServer { get; set; }
        public List<string> BFME_OldVersionIDs { get; set; }
        [ScriptIgnore]
        public string resourceURL { get; set; }
        public string lastSync { get; set; }
        public string lastSyncModified { get; set; }
        public string Status { get; set; }
        public string Selected { get; set; }
        public Guid guid { get; set; }
        [ScriptIgnore]
        public object contentObject { get; set; }
    }
}
