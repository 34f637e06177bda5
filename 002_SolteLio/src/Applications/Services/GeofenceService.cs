/*
 * Reference-counts requests to turn geofencing on. Each Enable call returns a handle, and
 * geofencing stays active until every handle has been disposed. The count changes only inside
 * Dispatcher.Invoke, so increments and decrements run one at a time on the dispatcher. The first
 * Enable calls the subclass's OnEnabled and opens a battery statistics context, and the last
 * matching disposal calls OnDisabled and closes that context. Subclasses publish regions and state
 * through the protected setters.
 */
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    public abstract class GeofenceService : Service, IGeofenceService
    {
        private readonly GeofenceServiceSettings _settings;
        private IDisposable _batteryStatisticsSubscription;
        /// <summary>
        /// Counts outstanding Enable handles. For example, two Enable calls take it to 2. Disposing
        /// one handle leaves 1, so geofencing stays on, and disposing the other reaches 0 and runs
        /// the disable path.
        /// </summary>
        private int _enabledCount;
        private IEnumerable<XSafeZoneRegion> _regions = Enumerable.Empty<XSafeZoneRegion>();
        private GeofenceState _state;

        protected abstract void OnDisabled();

        protected abstract void OnEnabled();

        protected GeofenceService([NotNull] GeofenceServiceSettings settings)
        {
            if (settings == null) throw new ArgumentNullException(nameof(settings));

            _settings = settings.AsSealed();
        }

        protected override void OnDisposing()
        {
            // Closes the battery context if one is still open. The using statement skips a null
            // field, which is the case when Enable was never called.
            using (_batteryStatisticsSubscription)
            { }

            base.OnDisposing();
        }

        private void Disable()
        {
            Dispatcher.Invoke(() =>
            {
                if (--_enabledCount == 0)
                {
                    OnDisabled();
                    _batteryStatisticsSubscription.Dispose();
                    Tracer.For(this).Verbose("Geofencing disabled.");
                }
            });
        }

        public IDisposable Enable()
        {
            var result = Dispatcher.Invoke(() =>
            {
                if (++_enabledCount == 1)
                {
                    OnEnabled();
                    _batteryStatisticsSubscription = _settings.BatteryStatisticsService.ActivateContext(nameof(GeofenceService) + ".Enabled");
                    Tracer.For(this).Verbose("Geofencing enabled.");
                }
                // A handle is returned even when the count was already above one, so each caller
                // must dispose its own handle before the count can return to zero.
                return Disposable.WithFinalizer(Disposable.Delegate(Disable));
            });
            return result;
        }

        [NotNull]
        public IEnumerable<XSafeZoneRegion> Regions
        {
            get { return Get(SyncRoot, ref _regions); }
            protected set
            {
                // Null is rejected, so an empty sequence stands for no regions, matching the
                // initial Enumerable.Empty value.
                if (value == null) throw new ArgumentNullException(nameof(value));

                Set(SyncRoot, ref _regions, value, nameof(Regions));
            }
        }

        public GeofenceState State
        {
            get { return Get(ref _state); }
            protected set { Set(ref _state, value, nameof(State)); }
        }
    }
}
