/*
 * Holds a name, a resource URL, a guid string, a modification time and a slave site, plus a
 * foundMatch flag, all as plain settable properties with no logic.
 */
using REST.BES_Namespace;

namespace Sync.Objects
{
    public class GuidTableObject
    {
        public string Name { get; set; }
        public string resourceUrl { get; set; }

        public string guid { get; set; }
        public string lastModified { get; set; }
        public string SlaveSite { get; set; }

        public bool foundMatch { get; set; }
    }
}
