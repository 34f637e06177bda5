using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Applications.Services;
using SolteLio.Geography;
using SolteLio.SafeZone.Alerts.Application;
using SolteLio.SafeZone.Alerts.Protocol;
using SolteLio.SafeZone.Alerts.Service;
using SolteLio.SafeZone.Core.Application;
using SolteLio.Threading;
using SolteLio.UI;
using Xunit;
using static SolteLio.Tests.TestSupport;

namespace SolteLio.Tests.Services
{
    [Collection("Dispatchers.Main")]
    public class AlertServiceTests
    {
        [Fact]
        public async Task AlertGoesThroughItsStatesUntilAcknowledgedAndCanceled()
        {
            Dispatchers.Main = new InlineDispatcher();
            var location = new GeoLocation(51.5, -0.12, DateTimeOffset.UtcNow, null, null, 5, null, null, null, null, null, "gps");
            var states = new List<SafeZoneAlertState>();
            XSafeZoneAlert sent = null;
            XSafeZoneAlertCancel canceled = null;
            Action<XSafeZoneAlertAcknowledge> acknowledge = null;
            Func<object[], object> none = _ => System.Reactive.Disposables.Disposable.Empty;
            var alertClient = F<ISafeZoneAlertClient>(
                ("SubscribeAcknowledge", a => { acknowledge = (Action<XSafeZoneAlertAcknowledge>)a[0]; return System.Reactive.Disposables.Disposable.Empty; }),
                ("SubscribeResolve", none), ("SubscribeChannelState", none),
                ("AlertAsync", a => { sent = (XSafeZoneAlert)a[0]; return Task.CompletedTask; }),
                ("GetStateAsync", a => Task.FromResult((XSafeZoneAlertState)a[0])),
                ("CancelAsync", a => { canceled = (XSafeZoneAlertCancel)a[0]; return Task.CompletedTask; }));
            var provider = F<IGeoLocationProvider>(("Current", _ => location), ("LocationChanged", _ => Observable.Never<GeoLocation>()),
                ("GetLocationAsync", _ => Task.FromResult(location)));
            var settings = new AlertServiceSettings(
                F<IAlertSettingsService>(("UpdateForLocation", _ => new AlertSettings { Type = "panic" })),
                F<IAlertStateFeedbackService>(("Notify", a => { lock (states) states.Add((SafeZoneAlertState)a[0]); return null; })),
                F<ISafeZoneService>(("TransitionMonitor", _ => F<ISafeZoneTransitionMonitor>())),
                F<ILocationService>(("Provider", _ => provider)),
                F<IClientChannelService>(), F<IAlertClientService>(("AlertClient", _ => alertClient)), F<ITelephonyService>(),
                F<IBackgroundService>(), F<IUISuppressionService>(), F<IBatteryStatisticsService>(), F<IDevicePermissionsService>(),
                F<IEventBrokerService>(("EventBroker", _ => new EventBroker())), F<IHardwareInfoService>(), F<IAlertDeviceService>());
            using var service = new AlertService(settings);

            service.Activate();
            await Until(() => service.State == AlertServiceState.Active && service.AlertState == SafeZoneAlertState.AwaitingAcknowledgement);
            acknowledge(new XSafeZoneAlertAcknowledge { Id = sent.Id });
            Assert.Equal(SafeZoneAlertState.Acknowledged, service.AlertState);
            service.Cancel();
            await Until(() => service.State == AlertServiceState.Inactive && states.Count == 7);

            Assert.Equal(sent.Id, canceled.Id);
            Assert.Equal(new[] { SafeZoneAlertState.Inactive, SafeZoneAlertState.GettingLocation, SafeZoneAlertState.SendingLocation,
                SafeZoneAlertState.AwaitingAcknowledgement, SafeZoneAlertState.Acknowledged, SafeZoneAlertState.Canceling, SafeZoneAlertState.Inactive }, states);
        }
    }
}
