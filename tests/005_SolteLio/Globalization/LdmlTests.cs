using System.IO;
using System.Xml.Serialization;
using SolteLio.Globalization.UnicodeOrg.Main;
using Xunit;

namespace SolteLio.Tests.Globalization
{
    public class LdmlTests
    {
        [Fact]
        public void MonthElementDeserializesWithItsTypeAndDraft()
        {
            const string xml = "<ldml><identity><language type=\"en\"/></identity><dates><calendars><calendar type=\"gregorian\"><months>" +
                "<monthContext type=\"stand-alone\"><monthWidth type=\"wide\"><month type=\"12\" draft=\"contributed\">December</month>" +
                "</monthWidth></monthContext></months></calendar></calendars></dates></ldml>";

            var ldml = (Ldml)new XmlSerializer(typeof(Ldml)).Deserialize(new StringReader(xml));

            var context = ldml.Dates.Calendars.Calendar[0].Months.MonthContext[0];
            var month = context.MonthWidth[0].Month[0];
            Assert.Equal(MonthContextType.Stand_Alone, context.Type);
            Assert.Equal(MonthType.Item12, month.Type);
            Assert.Equal(MonthDraft.Contributed, month.Draft);
            Assert.Equal("December", month.Text);
        }
    }
}
