/*
 * Holds one server's connection and the parts synced from it. Url, Username and Password read and
 * write through the credentials object rather than keeping values of their own. Every list is
 * marked [ScriptIgnore], so JSON output of this object carries credentials, the three connection
 * strings and lastSync, but none of the lists.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Sync.Objects
{
    public class InfrastructureConfig
    {
        public REST.Credentials credentials { get; set; }
        public string Url
        {
            get
            {
                // The getters return null while there are no credentials, so reading a value never
                // creates a credentials object.
                if (credentials != null) { return credentials.Url; } else { return null; }

            }
            set
            {
                // Each of the three setters creates credentials on first use. Assigning only Url
                // therefore yields a Credentials object with only Url filled in.
                if (credentials == null) { credentials = new REST.Credentials(); }
                if (credentials.Url != value) { credentials.Url = value; }
            }
        }
        public string Username
        {
            get
            {
                if (credentials != null) { return credentials.Username; } else { return null; }
            }
            set
            {
                if (credentials == null) { credentials = new REST.Credentials(); }
                if (credentials.Username != value) { credentials.Username = value; }
            }
        }
        public string Password
        {
            get
            {
                if (credentials != null) { return credentials.Password; } else { return null; }
            }
            set
            {
                if (credentials == null) { credentials = new REST.Credentials(); }
                if (credentials.Password != value) { credentials.Password = value; }
            }
        }
        public string lastSync { get; set; }
        [ScriptIgnore]
        public List<GlobalPropertyConfig> GlobalProperties { get; set; }
        [ScriptIgnore]
        public List<UserRoleConfig> UserRoles { get; set; }
        [ScriptIgnore]
        public List<LDAPDirectoryConfig> LDAPDirectories { get; set; }
        [ScriptIgnore]
        public List<SiteConfig> Sites { get; set; }
        [ScriptIgnore]
        public List<ActionConfig> Actions { get; set; }
        [ScriptIgnore]
        public List<REST.Credentials> nmoCredentials { get; set; }
      
    }
}
