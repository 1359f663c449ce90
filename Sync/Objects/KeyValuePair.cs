/*
 * A plain string key and value. Inside Sync.Objects this class is used in place of the generic
 * KeyValuePair from the imported namespace.
 */
using System.Collections.Generic;

namespace Sync.Objects
{
    public class KeyValuePair
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }


}
