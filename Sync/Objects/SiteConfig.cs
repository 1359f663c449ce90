/*
 * Holds one site's sync record. The name, status, slave and slave site, the Content and Actions
 * strings, the isPrivate flag and guid go into JSON, while the resource URL, the Site object and
 * the ContentConfig list are marked [ScriptIgnore] and left out.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using REST.BES_Namespace;
using REST.BESAPI_Namespace;

namespace Sync.Objects
{
    public class SiteConfig
    {
        public string Site { get; set; }
        [ScriptIgnore]
        public string resourceURL { get; set; }
        public string lastSync { get; set; }
        public string Status { get; set; }
        public string Slaves { get; set; }
        public string SlaveSite { get; set; }
        public string Content { get; set; }
        public string Actions { get; set; }
        public bool isPrivate { get; set; }
        public Guid guid { get; set; }

        [ScriptIgnore]
        public REST.BES_Namespace.Site siteObject { get; set; }
        [ScriptIgnore]
        public List<ContentConfig> Contents { get; set; }
    }
}
