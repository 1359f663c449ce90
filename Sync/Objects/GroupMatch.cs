/*
 * Pairs a master group with a slave group, keeping each side's ID and site as strings next to its
 * ContentConfig.
 */
namespace Sync.Objects
{
    public class GroupMatch
    {
        public string masterGroupID { get; set; }
        public string masterGroupSite { get; set; }
        public Objects.ContentConfig masterGroup { get; set; }

        public string slaveGroupID { get; set; }
        public string slaveGroupSite { get; set; }
        public Objects.ContentConfig slaveGroup { get; set; }
    }
}
