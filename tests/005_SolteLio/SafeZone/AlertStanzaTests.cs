using System;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using SolteLio.SafeZone.Alerts.Protocol;
using Xunit;

namespace SolteLio.Tests.SafeZone
{
    public class AlertStanzaTests
    {
        private static XSafeZoneAlert CanceledAlert() => new XSafeZoneAlert
        {
            SafeZoneId = (XServerId)"campus.example",
            RaiserId = (XAccountId)"ann@campus.example",
            Id = "7",
            Type = "panic",
            State = "canceled",
            Timestamp = new DateTimeOffset(2026, 3, 1, 8, 30, 0, TimeSpan.Zero),
            ServerTimestamp = new DateTimeOffset(2026, 3, 1, 8, 30, 2, TimeSpan.Zero),
            RaisedTimestamp = new DateTimeOffset(2026, 3, 1, 8, 29, 0, TimeSpan.Zero),
            ServerRaisedTimestamp = new DateTimeOffset(2026, 3, 1, 8, 29, 1, TimeSpan.Zero),
            Note = "stairs B",
            IsTest = true,
            Location = new XGeoLocation { Latitude = 59.91, Longitude = 10.75, Timestamp = new DateTimeOffset(2026, 3, 1, 8, 29, 0, TimeSpan.Zero) },
            Tags = new XTags(XTag.Build.EscalatedTag(true), XTag.Build.AlertRegionTag("lobby"))
        };

        [Fact]
        public void AlertStanzaBuildsAndParsesBackWithStateAndFields()
        {
            var back = (XSafeZoneAlert)XElement.Parse(CanceledAlert().Element.ToString());

            Assert.Equal("campus.example/ann@campus.example/7", (string)back.GlobalId);
            Assert.Equal("panic", back.Type);
            Assert.Equal("canceled", back.State);
            Assert.Equal(new DateTimeOffset(2026, 3, 1, 8, 30, 0, TimeSpan.Zero), back.Timestamp);
            Assert.Equal("stairs B", back.Note);
            Assert.True(back.IsTest);
            Assert.False(back.IsRemove);
            Assert.True(back.IsEscalated);
            Assert.Equal(10.75, back.Location.Longitude);
        }
    }
}
