using System.Linq;
using System.Text;
using REST;
using REST.BESAPI_Namespace;
using Xunit;

namespace Tests
{
    /// <summary>Comparing and versioning the documents the server sends.</summary>
    public class DocumentTests
    {
        // Two copies of one element, read from one reply: equal, but separate objects.
        static object[] Twice(string element)
        {
            // Writing the element twice inside one BESAPI root gives two equal but separately read
            // objects, so Equals cannot pass on reference identity.
            var result = new RESTResult(Encoding.UTF8.GetBytes("<BESAPI xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"BESAPI.xsd\">" + element + element + "</BESAPI>"));
            Assert.False(result.isError, result.ErrorMessage);
            return result.besapi.Items;
        }

        [Fact]
        public void EqualElementsReadSeparatelyAreEqual()
        {
            var permissions = Twice("<SitePermission><Permission>Reader</Permission><Operator>op</Operator></SitePermission>").Cast<BESAPISitePermission>().ToList();
            // Both the object overload and the typed overload are checked, since either one can be
            // overridden on its own.
            Assert.True(permissions[0].Equals((object)permissions[1]) && permissions[0].Equals(permissions[1]));

            var masthead = Twice("<MastheadParameters><InitialLockState>on</InitialLockState></MastheadParameters>").Cast<BESAPIMastheadParameters>().ToList();
            Assert.True(masthead[0].Equals((object)masthead[1]) && masthead[0].Equals(masthead[1]));

            var queries = Twice("<Query><Result><Answer type=\"string\">a</Answer></Result><Evaluation><Time>1ms</Time><Plurality>Singular</Plurality></Evaluation></Query>").Cast<BESAPIQuery>().ToList();
            Assert.True(queries[0].Equals((object)queries[1]) && queries[0].Equals(queries[1]));

            // The Computer element is compared, not its ActionResults parent.
            var computers = Twice("<ActionResults><Computer ID=\"1\"><Status>Fixed</Status><State IsError=\"false\">3</State></Computer></ActionResults>").Cast<BESAPIActionResults>().Select(a => a.Computer[0]).ToList();
            Assert.True(computers[0].Equals((object)computers[1]) && computers[0].Equals(computers[1]));

            var servers = Twice("<ReplicationServer><ServerID>1</ServerID><ReplicationLink><SourceServerID>1</SourceServerID><DestinationServerID>2</DestinationServerID></ReplicationLink></ReplicationServer>").Cast<BESAPIReplicationServer>().ToList();
            Assert.True(servers[0].Equals((object)servers[1]) && servers[0].Equals(servers[1]));

            var roles = Twice("<Role><Name>R</Name><Operators><Explicit>op</Explicit></Operators><LDAPGroups><Group><Name>g</Name><DN>cn=g</DN><ServerID>1</ServerID></Group></LDAPGroups>"
                + "<Sites><CustomSite><Name>S</Name><Permission>Reader</Permission></CustomSite></Sites></Role>").Cast<Role>().ToList();
            Assert.True(roles[0].Equals((object)roles[1]) && roles[0].Equals(roles[1]));
            // A copy made by the Role copy constructor must equal its source.
            Assert.True(roles[0].Equals(new Role(roles[0])));
        }

        [Fact]
        public void ElementsWithoutAListAreComparedWithoutThrowing()
        {
            // Each of these leaves a list member unset after reading, so Equals must cope with
            // null lists.
            foreach (var element in new[]
            {
                "<ActionResults><Status>Open</Status></ActionResults>",
                "<ActionResults><MemberActionResult><ActionID>2</ActionID></MemberActionResult></ActionResults>",
                "<Query><Error>bad</Error></Query>",
                "<Site><Name>S</Name></Site>",
            })
            {
                var items = Twice(element);
                // These go through object.Equals because the items are typed as object.
                Assert.True(items[0].Equals(items[1]), element);
            }
            var results = Twice("<ActionResults><Status>Open</Status></ActionResults>").Cast<BESAPIActionResults>().ToList();
            // The typed overloads must cope with null lists too.
            Assert.True(results[0].Equals(results[1]));
            var roles = Twice("<Role><Name>R</Name></Role>").Cast<Role>().ToList();
            Assert.True(roles[0].Equals(roles[1]));
        }

        [Fact]
        public void AnAfternoonVersionIsLaterThanAMorningOne()
        {
            // Both stamps fall on the same day, so only the 24-hour time tells them apart; Version
            // must rise with it.
            Assert.True(new REST.BES_Namespace.Site { LastModified = "12/14/2026 13:00:00" }.Version > new REST.BES_Namespace.Site { LastModified = "12/14/2026 02:00:00" }.Version);
            Assert.True(new REST.BES_Namespace.Action { LastModified = "12/14/2026 13:00:00" }.Version > new REST.BES_Namespace.Action { LastModified = "12/14/2026 02:00:00" }.Version);
        }
    }
}
