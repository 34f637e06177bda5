using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Collections.Generic;
using SolteLio.Geography;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.UserLocation.Domain;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.SafeZone.CheckIns.Service;
using SolteLio.SafeZone.Core.Application;
using SolteLio.Threading.Tasks;
using Xunit;

namespace SolteLio.Tests.SafeZone
{
    public class CheckInTests
    {
        static GeoLocation Location => new GeoLocation(59.33, 18.06, DateTimeOffset.Now, null, null, 10, null, null, null, null, null, "gps");

        [Fact]
        public void CheckInWithTimerAndNoteRoundTripsThroughXml()
        {
            var escalate = new DateTimeOffset(2026, 1, 2, 3, 4, 5, TimeSpan.Zero);
            var checkIn = XSafeZoneCheckIn.Build.CheckIn(Location.ToXLocation(), escalate, "e1", true, "back at 5");
            checkIn.UserId = XId.GetAccount("ann@zone.example");

            var back = (XSafeZoneCheckIn) XElement.Parse(checkIn.Element.ToString());

            Assert.Equal(escalate, back.EscalateTimestamp);
            Assert.Equal((XStringId) "e1", back.EscalateId);
            Assert.True(back.IsAuto);
            Assert.Equal("back at 5", back.Fields.UserNote);
            Assert.Equal((XStringId) "ann@zone.example", back.LocalId);
        }

        [Fact]
        public async Task TimedCheckInPastItsTimeEscalatesAndCheckOutMakesTheAgentAvailable()
        {
            var client = new Client();
            using var agent = new SafeZoneCheckInAgent(new SafeZoneCheckInAgentSettings(new Monitor(), new Provider(), client));

            agent.EscalateTimestamp = DateTimeOffset.Now.AddMinutes(-1);
            agent.Enable(false);
            await WaitForAsync(() => agent.State.HasFlag(SafeZoneCheckInState.CheckedIn));

            Assert.True(agent.State.HasFlag(SafeZoneCheckInState.Escalated));
            Assert.False(agent.State.HasFlag(SafeZoneCheckInState.Checked));
            Assert.Equal((XStringId) agent.EscalateId.ToString(), ((XSafeZoneCheckIn) client.Sent[0]).EscalateId);

            agent.Disable(false);
            await WaitForAsync(() => agent.State.HasFlag(SafeZoneCheckInState.Available));

            Assert.Equal(XSafeZoneCheckOut.XName, client.Sent[1].Name);
            Assert.False(agent.State.HasFlag(SafeZoneCheckInState.Escalated));
        }

        static async Task WaitForAsync(Func<bool> condition)
        {
            for (var i = 0; i < 100 && !condition(); i++)
                await Task.Delay(50);
            Assert.True(condition());
        }

        class Client : ISafeZoneCheckInClient
        {
            public readonly List<XElement> Sent = new List<XElement>();
            public XChannelState ChannelState => XChannelState.Open;
            public bool IsFaulted => false;
            public void OnFaulted(Action<AggregateException> action) { }
            public Task CheckInAsync(XSafeZoneCheckIn request, AsyncOptions asyncOptions) { Sent.Add(request); return Task.CompletedTask; }
            public Task CheckOutAsync(XSafeZoneCheckOut request, AsyncOptions asyncOptions) { Sent.Add(request); return Task.CompletedTask; }
            public IPageable<XSafeZoneCheckIn> GetCheckIns(XSafeZoneCheckIns request) => throw new NotSupportedException();
            public Task<XSafeZoneCheckIns> GetCheckInsAsync(XSafeZoneCheckIns request, AsyncOptions asyncOptions) => throw new NotSupportedException();
            public Task<XSafeZoneCheckInHistory> GetHistoryAsync(XSafeZoneCheckInHistory request, AsyncOptions asyncOptions) => throw new NotSupportedException();
            public IPageable<XSafeZoneCheckIn> GetHistory(XSafeZoneCheckInHistory request) => throw new NotSupportedException();
            public Task<XSafeZoneCheckInSessions> GetSessionsAsync(XSafeZoneCheckInSessions request, AsyncOptions asyncOptions) => throw new NotSupportedException();
            public IPageable<XSafeZoneCheckInSession> GetSessions(XSafeZoneCheckInSessions request) => throw new NotSupportedException();
            public IDisposable SubscribeChannelState(Action<XChannelState> action) => System.Reactive.Disposables.Disposable.Empty;
        }

        class Monitor : ISafeZoneTransitionMonitor
        {
            public IObservable<string> PropertyChanged => Observable.Never<string>();
            public bool IsFaulted => false;
            public void OnFaulted(Action<AggregateException> action) { }
            public void Dispose() { }
            public IEnumerable<SafeZoneTransition> All => Enumerable.Empty<SafeZoneTransition>();
            public IObservable<IEnumerable<SafeZoneTransition>> Entered => Observable.Never<IEnumerable<SafeZoneTransition>>();
            public IObservable<IEnumerable<SafeZoneTransition>> Exited => Observable.Never<IEnumerable<SafeZoneTransition>>();
            public bool HadTransition => false;
            public IEnumerable<SafeZoneTransition> Inside => Enumerable.Empty<SafeZoneTransition>();
            public bool IsInsideTestRegion => false;
            public SafeZoneTransition Nearest => null;
            public SafeZoneTransition NearestInside => null;
            public IEnumerable<SafeZoneTransition> Outside => Enumerable.Empty<SafeZoneTransition>();
            public bool IsInsideSafeZone(GeoLocation geoLocation) => false;
            public Task WaitForFirstTransitionAsync(AsyncOptions asyncOptions) => Task.CompletedTask;
        }

        class Provider : IGeoLocationProvider
        {
            public GeoLocation Current { get; } = Location;
            public IObservable<GeoLocation> LocationChanged => Observable.Never<GeoLocation>();
            public Task<GeoLocation> GetLocationAsync(Func<GeoLocation, bool> predicate, AsyncOptions asyncOptions) => Task.FromResult(Current);
            public void Dispose() { }
        }
    }
}
