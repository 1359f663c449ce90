using System.Text;
using REST;
using REST.BES_Namespace;
using REST.BESAPI_Namespace;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Parsing of raw reply bytes into besapi or bes, and how failures are reported.
    /// </summary>
    public class RESTResultTests
    {
        [Fact]
        public void BesapiReplyGivesDashboardDataAndCustomSite()
        {
            var reply = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
                + "<BESAPI xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"BESAPI.xsd\">"
                + "<DashboardData Resource=\"https://h:52311/api/dashboardvariable/SyncBFME.ojo/History\">"
                + "<Dashboard>SyncBFME.ojo</Dashboard><Name>History</Name><IsPrivate>false</IsPrivate><User></User><Value>{}</Value></DashboardData>"
                + "<CustomSite Resource=\"http://h:52311/api/site/custom/Test\"><Name>Test</Name></CustomSite>"
                + "</BESAPI>";

            var result = new RESTResult(Encoding.UTF8.GetBytes(reply));

            Assert.False(result.isError, result.ErrorMessage);
            var data = Assert.IsType<BESAPIDashboardData>(result.besapi.Items[0]);
            Assert.Equal("History", data.Name);
            Assert.True(data.IsPrivateSpecified);
            Assert.Equal("{}", data.Value);
            Assert.Equal(ItemsChoiceType1.DashboardData, result.besapi.ItemsElementName[0]);
            var site = Assert.IsType<BESAPICustomSite>(result.besapi.Items[1]);
            Assert.Equal("Test", site.Name);
            // Sent as http and expected back as https, so reading rewrites the scheme of a
            // resource.
            Assert.Equal("https://h:52311/api/site/custom/Test", site.Resource);
            // A BESAPI reply fills only besapi, and bes stays null.
            Assert.Null(result.bes);
        }

        [Fact]
        public void BesReplyGivesFixletWithActionAndSuccessCriteria()
        {
            var reply = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>"
                + "<BES xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"BES.xsd\">"
                + "<Fixlet><Title>F</Title><Relevance>true</Relevance>"
                + "<MIMEField><Name>bigfixme-ID</Name><Value>42</Value></MIMEField>"
                + "<DefaultAction ID=\"Action1\"><ActionScript>// nothing</ActionScript>"
                + "<SuccessCriteria Option=\"OriginalRelevance\"></SuccessCriteria></DefaultAction></Fixlet>"
                + "<Task><Title>T</Title><Relevance>false</Relevance></Task>"
                + "</BES>";

            var result = new RESTResult(Encoding.UTF8.GetBytes(reply));

            Assert.False(result.isError, result.ErrorMessage);
            var fixlet = Assert.IsType<FixletWithActions>(result.bes.Items[0]);
            Assert.Equal(ItemsChoiceType2.Fixlet, result.bes.ItemsElementName[0]);
            Assert.Equal("F", fixlet.Title);
            Assert.Equal("42", fixlet.MIMEField[0].Value);
            Assert.Equal(ActionSuccessCriteriaOption.OriginalRelevance, fixlet.DefaultAction.SuccessCriteria.Option);
            // XmlSerializer writes Option only when OptionSpecified is true, so a fixlet saved
            // back without it would lose the attribute.
            Assert.True(fixlet.DefaultAction.SuccessCriteria.OptionSpecified);
            Assert.IsType<Task>(result.bes.Items[1]);
            Assert.Equal(ItemsChoiceType2.Task, result.bes.ItemsElementName[1]);
        }

        [Fact]
        public void StreamThatFailsToReadIsAnErrorNotAThrow()
        {
            // The constructor must catch a failing read and report it through isError, not let it
            // propagate.
            var result = new RESTResult(new FailingStream());

            Assert.True(result.isError);
            Assert.Contains("byteArray Conversion", result.ErrorMessage);
        }

        class FailingStream : System.IO.MemoryStream
        {
            /// <summary>
            /// Every read fails, as a dropped connection would.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count) { throw new System.IO.IOException("connection reset"); }
        }

        [Fact]
        public void ReplyThatIsNotADocumentIsAnErrorNamingTheConversion()
        {
            // The root is never closed and the element is unknown, so the text cannot be read as a
            // document.
            var reply = "<BESAPI xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"BESAPI.xsd\"><Unknown/>";

            var result = new RESTResult(Encoding.UTF8.GetBytes(reply));

            Assert.True(result.isError);
            // The message names the conversion step that failed.
            Assert.Contains("BESAPI Conversion", result.ErrorMessage);
        }
    }
}
