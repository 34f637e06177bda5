using System;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Notifications.Domain;
using SolteLio.SafeZone.Notifications.Protocol;
using Xunit;

namespace SolteLio.Tests.SafeZone
{
    public class NotificationPubsubTests
    {
        [Fact]
        public void ItemIdOfAReadBackNotificationIsItsUtcTimeThenItsIdAndAnInvalidOneIsRefused()
        {
            var notification = new XSafeZoneNotification
            {
                Id = "n1",
                SafeZoneId = XId.GetServer("zone.example"),
                SenderId = XId.GetAccount("ops@zone.example"),
                Recipients = new XSafeZoneNotificationRecipients { UserIds = new[] { XId.GetAccount("ann@zone.example") } },
                Timestamp = new DateTimeOffset(2026, 12, 13, 10, 30, 0, TimeSpan.FromHours(1))
            };

            var back = (XSafeZoneNotification)XElement.Parse(notification.Element.ToString());

            Assert.Equal("2026-12-13T09:30:00.0000000Z/n1", (string)SafeZoneNotificationPubsub.CreateItemId(back));
            back.SenderId = null;
            Assert.Throws<ArgumentNullException>(() => SafeZoneNotificationPubsub.CreateItemId(back));
        }
    }
}
