/*
 * Holds one action's sync record. JavaScriptSerializer writes the string fields and guid, and it
 * leaves out the [ScriptIgnore] members, which are the resource URL and the SingleAction object.
 * State, Status and Selected are plain strings, so no fixed set of values is enforced here.
 */
using REST.BES_Namespace;
using System;
using System.Web.Script.Serialization;
using System.Xml.Serialization;

namespace Sync.Objects
{
    public class ActionConfig
    {
        //actions objects
        public string ID { get; set; }
        public string State { get; set; }
        public string Name { get; set; }
        public string Owner { get; set; }
        public string LastModified { get; set; }
        [ScriptIgnore]
        public string resourceURL { get; set; }
        public string lastSync { get; set; }
        public string lastSyncModified { get; set; }
        public string Status { get; set; }
        public string Selected { get; set; }
        public string Slaves { get; set; }
        public Guid guid { get; set; }
        [ScriptIgnore]
        public REST.BES_Namespace.SingleAction actionObject { get; set; }
    }
}
