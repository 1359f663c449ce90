/*
 * Wraps one LDAP directory object and its resource URL. Both are marked [ScriptIgnore], so
 * JavaScriptSerializer writes this class as an empty object.
 */
using REST.BESAPI_Namespace;
using System.Web.Script.Serialization;

namespace Sync.Objects
{
    public class LDAPDirectoryConfig
    {
        [ScriptIgnore]
        public string resourceURL { get; set; }
        [ScriptIgnore]
        public REST.BESAPI_Namespace.BESAPILDAPDirectory ldapObject { get; set; }
    }
}
