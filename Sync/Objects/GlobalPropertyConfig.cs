/*
 * Holds one global property's sync record. Property, lastSync, Status, Slaves and guid go into
 * JSON, while the resource URL and the BESProperty object are marked [ScriptIgnore] and left out.
 */
using REST.BES_Namespace;
using System;
using System.Web.Script.Serialization;

namespace Sync.Objects
{
    public class GlobalPropertyConfig
    {
        //soft properties object
        public string Property { get; set; }
        [ScriptIgnore]
        public string resourceURL { get; set; }
        public string lastSync { get; set; }
        public string Status { get; set; }
        public string Slaves { get; set; }
        public Guid guid { get; set; }
        [ScriptIgnore]
        public REST.BES_Namespace.BESProperty globalpropertyObject { get; set; }
    }
}
