/*
 * Turns a location-service profile on or off for automatic check-ins, based on sign-in,
 * configuration, permission, agent, geofence and safe-zone transition state. The constructor
 * subscribes one evaluation method to each of those properties and then runs it once. Each run
 * recomputes the condition and then either acquires a profile handle, if none is held, or disposes
 * the one it holds. That handle field is the only state the evaluation and disposal share, and
 * disposal releases it before the base class tears down.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SolteLio.IncapacityDetection;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.SafeZone.Core.Application;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.UI;
using System.Linq;

namespace SolteLio.Applications.Services.Android
{
    public class AndroidCheckInService : CheckInService
    {
        [Preserve]
        public AndroidCheckInService([NotNull] AndroidCheckInServiceSettings settings)
            : base(settings)
        {
            _settings = settings.AsSealed();

            // Each watched property re-runs the same evaluation, so any change in sign-in, config,
            // permission, geofence, agent or zone state can switch tracking.
            Subscribe(settings.ConfigService, d => nameof(d.IsAutoCheckInEnabled),
                EnableDisableLocationSubscriptions);
            Subscribe(settings.ConfigService, d => nameof(d.IsAutoCheckInForced),
                EnableDisableLocationSubscriptions);
            Subscribe(settings.DevicePermissionsService, d => nameof(d.HasBackgroundLocationPermission),
                EnableDisableLocationSubscriptions);

            Subscribe(settings.SignInService, d => nameof(d.State),
                EnableDisableLocationSubscriptions);
            Subscribe(settings.GeofenceService, d => nameof(d.State), EnableDisableLocationSubscriptions);
            Subscribe(settings.GeofenceService, d => nameof(d.Regions), EnableDisableLocationSubscriptions);

            Subscribe(Agent, d => nameof(d.IsAutoEnabled), EnableDisableLocationSubscriptions);
            Subscribe(settings.SafeZoneService.TransitionMonitor, d => nameof(d.HadTransition),
                EnableDisableLocationSubscriptions);
            Subscribe(settings.SafeZoneService.TransitionMonitor, d => nameof(d.Inside),
                EnableDisableLocationSubscriptions);

            // Runs the evaluation once at construction so that tracking matches the current state
            // without waiting for the first property change.
            EnableDisableLocationSubscriptions();
        }

        protected override void OnDisposing()
        {
            // A using block on the field disposes the held profile handle if there is one and does
            // nothing when it is null.
            using (_enableLocationsSubscription) ;
            base.OnDisposing();
        }

        private void EnableDisableLocationSubscriptions()
        {
            // The whole evaluation runs in a single dispatched pass, so the reads of every service
            // and the swap of the handle field happen together.
            Dispatcher.Invoke(() =>
            {
                var geofenceState = _settings.GeofenceService.State;
                var signInState = _settings.SignInService.State;
                // This is true when any region currently inside is auto-enabled, or when no
                // transition has happened yet. For example, HadTransition false makes it true even
                // with an empty Inside list.
                var enteredOrInsideAutoRegion =
                    _settings.SafeZoneService
                        .TransitionMonitor.Inside.Any(d => IsAutoCheckInEnabled(d.Region))
                    || !_settings.SafeZoneService.TransitionMonitor.HadTransition;
                // Any state but Disabled means the geofence is monitoring, whether inside, near or
                // outside, so a region change does not drop tracking on its own.
                var isInsideAutoRegion =
                    geofenceState != GeofenceState.Disabled &&
                    _settings.GeofenceService.Regions.Any(IsAutoCheckInEnabled);
                var isDone = signInState == SignInState.SignedIn;
                // A forced setting alone is enough, even when the user setting is off.
                var isEnabled = _settings.ConfigService.IsAutoCheckInEnabled
                    || _settings.ConfigService.IsAutoCheckInForced;
                var hasPermission = _settings.DevicePermissionsService.HasBackgroundLocationPermission;

                // Every other condition must hold, plus one of the two region checks. For example,
                // a signed-in user with permission and both auto flags on still loses tracking if
                // the geofence is Disabled and a transition has occurred with no auto region
                // inside.
                var shouldBeActive = isDone && hasPermission && isEnabled && Agent.IsAutoEnabled &&
                    (isInsideAutoRegion || enteredOrInsideAutoRegion);
                if (shouldBeActive)
                {
                    // The null check keeps repeated true evaluations from enabling the profile
                    // again while a handle is already held.
                    if (_enableLocationsSubscription is null)
                        _enableLocationsSubscription = _settings.LocationService.EnableProfile();
                }
                else
                {
                    // The field is reset to null after disposing so that the next true evaluation
                    // acquires a fresh handle.
                    _enableLocationsSubscription?.Dispose();
                    _enableLocationsSubscription = null;
                }
            });
        }

        /// <summary>
        /// The region's check-in feature form is looked up by namespace, and a null region passes
        /// null through the ?. operator. The region counts only when the IsAutoEnabled field
        /// resolves to true.
        /// </summary>
        private static bool IsAutoCheckInEnabled(XSafeZoneRegion d) =>
            XSafeZoneCheckInFeatureFields.IsAutoEnabled
                .GetValueOrDefault((XDataForm)d?.Feature(XSafeZoneCheckInNames.Namespace.ToString()))
                .GetValueOrDefault();

        private readonly AndroidCheckInServiceSettings _settings;
        private IDisposable _enableLocationsSubscription;
    }
}
