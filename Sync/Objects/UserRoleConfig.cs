/*
 * Holds one role's sync record. Role, lastSync, Status, Slaves and guid go into JSON, while the
 * resource URL and the Role object are marked [ScriptIgnore] and left out.
 */
using REST.BESAPI_Namespace;
using System;
using System.Web.Script.Serialization;

namespace Sync.Objects
{
    public class UserRoleConfig
    {
        public string Role { get; set; }
        [ScriptIgnore]
        public string resourceURL { get; set; }
        public string lastSync { get; set; }

        public string Status { get; set; }
        public string Slaves { get; set; }
        public Guid guid { get; set; }
        [ScriptIgnore]
        public REST.BESAPI_Namespace.Role roleObject { get; set; }
    }
}
