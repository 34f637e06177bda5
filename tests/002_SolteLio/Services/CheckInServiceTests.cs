/*
 * Runs a timed check-in end to end: a CheckInService built on faked collaborators is checked in
 * with an escalation time 700 ms ahead, and a CheckInAlertService watching it must activate the
 * alert once that time passes. The test first confirms the check-in succeeds without escalating.
 * It then waits for Activate and checks the escalated state and the arguments passed when the
 * alert settings were created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Applications.Services;
using SolteLio.Geography;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.SafeZone.CheckIns.Service;
using SolteLio.SafeZone.Core.Application;
using SolteLio.Threading;
using SolteLio.UI;
using Xunit;
using static SolteLio.Tests.TestSupport;

namespace SolteLio.Tests.Services
{
    [Collection("Dispatchers.Main")]
    public class CheckInServiceTests
    {
        [Fact]
        public async Task TimedCheckInThatRunsOutEscalatesAndRaisesTheCheckInAlert()
        {
            Dispatchers.Main = new InlineDispatcher();
            var location = new GeoLocation(51.5, -0.12, DateTimeOffset.Now, null, null, 5, null, null, null, null, null, "gps");
            var client = F<ISafeZoneCheckInClient>(("ChannelState", _ => XChannelState.Open), ("CheckInAsync", _ => Task.CompletedTask),
                ("SubscribeChannelState", _ => System.Reactive.Disposables.Disposable.Empty));
            var monitor = F<ISafeZoneTransitionMonitor>(("All", _ => Enumerable.Empty<SafeZoneTransition>()), ("Inside", _ => Enumerable.Empty<SafeZoneTransition>()));
            var provider = F<IGeoLocationProvider>(("Current", _ => location), ("LocationChanged", _ => Observable.Never<GeoLocation>()));
            var safeZone = F<ISafeZoneService>(("TransitionMonitor", _ => monitor));
            var broker = F<IEventBrokerService>(("EventBroker", _ => new EventBroker()));
            using var checkIns = new CheckInService(new CheckInServiceSettings(F<ICheckInConfigService>(), safeZone,
                F<ILocationService>(("Provider", _ => provider)), F<IClientChannelService>(), F<ICheckInClientService>(("CheckInClient", _ => client)),
                F<IBackgroundService>(), F<IGeofenceService>(), F<ISignInService>(), F<IDevicePermissionsService>(), F<IBatteryStatisticsService>(), broker));
            object[] escalatedWith = null;
            // Create also returns a record of the calls made to the alert service, which the
            // asserts below search for Activate.
            var (alerts, alertCalls) = Fake<IAlertService>.Create(new Dictionary<string, Func<object[], object>> { ["PropertyChanged"] = _ => Observable.Never<string>() });
            // The arguments are captured so the escalation id, reason and user note can be checked
            // at the end.
            var alertSettings = F<IAlertSettingsService>(("CreateForEscalatedCheckIn", a => { escalatedWith = a; return new AlertSettings(); }));
            using var checkInAlerts = new CheckInAlertService(new CheckInAlertServiceSettings(checkIns, alerts, alertSettings, safeZone, broker));

            checkIns.UserNote = "back at 5";
            // 700 ms leaves time to observe the checked-in state before escalation.
            checkIns.EscalateTimestamp = DateTimeOffset.Now.AddMilliseconds(700);
            checkIns.CheckIn(false);
            await Until(() => checkIns.State.HasFlag(SafeZoneCheckInState.CheckedIn));
            // Right after check-in the deadline has not passed, so neither the escalated flag nor
            // an activated alert is expected yet.
            Assert.False(checkIns.State.HasFlag(SafeZoneCheckInState.Escalated));
            Assert.DoesNotContain("Activate", alertCalls.Calls);

            await Until(() => alertCalls.Calls.Contains("Activate"));
            Assert.True(checkIns.State.HasFlag(SafeZoneCheckInState.Escalated));
            Assert.Equal(new object[] { (XGuid?)checkIns.EscalateId, "checkin-expired", "back at 5" }, escalatedWith);
        }
    }
}
