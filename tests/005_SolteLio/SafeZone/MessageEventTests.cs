using System;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Messages.Protocol;
using Xunit;

namespace SolteLio.Tests.SafeZone
{
    public class MessageEventTests
    {
        private static XSafeZoneMessageFile File(string url) => new XSafeZoneMessageFile
        {
            SafeZoneId = XId.GetServer("zone.example"),
            RoomId = "lobby",
            ParticipantId = XId.GetAccount("ann@zone.example"),
            Timestamp = new DateTimeOffset(2026, 12, 13, 9, 30, 0, TimeSpan.Zero),
            Url = new Uri(url, UriKind.RelativeOrAbsolute),
            MediaType = "Image/PNG",
            Size = 2048
        };

        [Fact]
        public void FileEventRoundTripsAsAnImageAndRefusesARelativeUrl()
        {
            var ev = XFragment<XSafeZoneMessageEvent>.Build.File(File("https://files.zone.example/a.png"));

            var back = (XSafeZoneMessageEvent)XElement.Parse(ev.Element.ToString());

            Assert.True(back.IsFile);
            Assert.False(back.IsMessage);
            Assert.True(back.IsImage);
            Assert.Equal(new Uri("https://files.zone.example/a.png"), back.File.Url);
            back.File.ArgumentValidate(null);
            Assert.Throws<ArgumentException>(() => File("files/a.png").ArgumentValidate(null));
        }
    }
}
