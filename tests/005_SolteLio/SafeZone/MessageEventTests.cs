/*
 * Tests safe-zone message events. A file event written to XML and parsed back keeps its URL and
 * counts as an image, and a relative file URL fails validation. Message events order by message
 * time, then by participant. A queued message that gets no server echo for two hours still ends up
 * as a Sent event after a server event and a dispatch.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Messages.Application;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.SafeZone.Messages.Service;
using SolteLio.Threading.Tasks;
using Xunit;

namespace SolteLio.Tests.SafeZone
{
    public class MessageEventTests
    {
        /// <summary>
        /// The URL is taken as relative or absolute, so one builder feeds both the valid case and
        /// the refused relative one; the mixed-case media type still gives IsImage in the round
        /// trip.
        /// </summary>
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

            // Writing to text and parsing back means the checks below see only what survives the
            // XML round trip.
            var back = (XSafeZoneMessageEvent)XElement.Parse(ev.Element.ToString());

            Assert.True(back.IsFile);
            Assert.False(back.IsMessage);
            Assert.True(back.IsImage);
            Assert.Equal(new Uri("https://files.zone.example/a.png"), back.File.Url);
            // Must not throw: the URL here is absolute.
            back.File.ArgumentValidate(null);
            Assert.Throws<ArgumentException>(() => File("files/a.png").ArgumentValidate(null));
        }

        /// <summary>
        /// Builds a Sent event saying "hi" at the given minute past nine on a fixed day, with a
        /// participant record of the same account.
        /// </summary>
        private static SafeZoneMessageEvent Said(string participant, int minute) => new SafeZoneMessageEvent(
            new XSafeZoneMessageEvent
            {
                ParticipantId = XId.GetAccount(participant),
                Message = new XSafeZoneMessage { Text = "hi", Timestamp = new DateTimeOffset(2026, 12, 13, 9, minute, 0, TimeSpan.Zero) }
            },
            new SafeZoneMessageParticipant(new XSafeZoneMessageParticipant { Id = XId.GetAccount(participant) }),
            SafeZoneMessageEventState.Sent);

        [Fact]
        public void MessageEventsSortByMessageTimeThenByParticipant()
        {
            // Minute 1 sorts before minute 2 even though "zed" comes after "ann", so time decides
            // first.
            Assert.True(Said("zed@zone.example", 1).CompareTo(Said("ann@zone.example", 2)) < 0);
            // At the same minute the participant decides, and "zed" sorts after "ann".
            Assert.True(Said("zed@zone.example", 2).CompareTo(Said("ann@zone.example", 2)) > 0);
            Assert.Equal(0, Said("ann@zone.example", 2).CompareTo(Said("ann@zone.example", 2)));
        }

        /// <summary>
        /// A settable time source that lets the test move time forward two hours without waiting.
        /// </summary>
        private sealed class Clock : ITimeSource
        {
            public DateTimeOffset UtcNow { get; set; } = DateTimeOffset.UtcNow;
        }

        [Fact]
        public async Task AMessageLeftAnHourWithoutItsEchoIsStillSentFromTheHistory()
        {
            var clock = new Clock();
            // Sets the shared ambient time source, so code reading it sees this clock.
            TimeSource.Ambient = clock;
            var client = Fake<ISafeZoneMessageClient>.Deep();
            var room = new SafeZoneMessageRoomState(XId.GetServer("zone.example"), "lobby", XId.GetAccount("ann@zone.example"));
            room.QueueMessage("hi");
            // Moves past the hour that the test name gives for a message left without its echo.
            clock.UtcNow = clock.UtcNow.AddHours(2);

            // This server event carries only an alert state and no message, so no echo of the
            // queued "hi" arrives.
            await room.ProcessServerEventAsync(client, new XSafeZoneMessageEvent { AlertState = new XSafeZoneMessageAlertState() }, AsyncOptions.None);
            await room.DispatchQueuedEventsAsync(client, AsyncOptions.None);

            Assert.Contains(room.SnapshotEvents(), x => x.State == SafeZoneMessageEventState.Sent);
        }
    }
}
