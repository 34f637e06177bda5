using System.Xml.Linq;
using SolteLio.SafeZone.Alerts.Protocol;
using Xunit;

namespace SolteLio.Tests.SafeZone
{
    public class AlertRaiserTests
    {
        [Fact]
        public void RaiserNoteRoundTripsThroughXmlAsLinesKeepingBlankOnes()
        {
            var raiser = new XSafeZoneAlertRaiser();
            raiser.Fields.UserNote = "fell\r\n\r\nstairs B";

            var back = (XSafeZoneAlertRaiser)XElement.Parse(raiser.Element.ToString());

            Assert.NotNull(back.DataForm);
            Assert.Equal("fell\n\nstairs B", back.Fields.UserNote);
        }
    }
}
