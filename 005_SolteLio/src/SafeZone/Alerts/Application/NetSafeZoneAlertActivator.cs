
/*
 * Raises a safe-zone alert through an alert client and keeps it up to date until it is cancelled.
 * Activation gets a filtered location, sends the alert, stores the parameters and the last sent
 * location, then fetches the alert's state. Provider location changes that pass the filter are
 * stored as pending, and a background event task sends them. Acknowledge and resolve
 * notifications, and a reopened channel, move State forward. Cancelling clears the stored
 * parameters, which empties AlertId and stops further location sends.
 */
namespace SolteLio.SafeZone.Alerts.Application
{
    using System;
    using System.Reactive.Linq;
    using System.Threading.Tasks;
    using PostSharp.Patterns.Contracts;
    using Geography;
    using Messaging;
    using Messaging.Channels;
    using SafeZone.Alerts.Protocol;
    using SafeZone.Alerts.Service;
    using Threading;
    using Threading.Tasks;
    using Diagnostics;

    /// <exclude/>
public class NetSafeZoneAlertActivator : SafeZoneAlertActivator
    {
        /// <summary>
        /// Decides whether a candidate location should count as new against a reference location; a
        /// null reference is used for the first fix.
        /// </summary>
        private readonly StickyGeoLocationFilter _locationFilter;
        private readonly NetSafeZoneAlertActivatorSettings _settings;
        /// <summary>
        /// Background task that runs UpdateLocationAsync each time Set is called.
        /// </summary>
        private readonly EventTask _updateLocationTask;
        /// <summary>
        /// Set only after an activation has sent its alert and cleared on cancel; AlertId is
        /// derived from it, so an empty AlertId means no active alert.
        /// </summary>
        private SafeZoneAlertActivateParameters _parameters;
        private GeoLocation _lastUpdatedLocation;
        /// <summary>
        /// Latest accepted location not yet sent; it is cleared after sending unless a newer one
        /// replaced it meanwhile.
        /// </summary>
        private GeoLocation _pendingLocation;

        public NetSafeZoneAlertActivator([NotNull] NetSafeZoneAlertActivatorSettings settings)
        {
            _settings = settings.AsSealed();
            _locationFilter = settings.GeoLocationFilter.AsSticky();
            _updateLocationTask = EventTask.StartNew(this.UpdateLocationAsync);

            Disposable.Add(
                settings.AlertClient.SubscribeAcknowledge(this.OnAcknowledged),
                settings.AlertClient.SubscribeResolve(this.OnResolved),
                settings.AlertClient.SubscribeChannelState(this.OnChannelStateChanged),
                settings.GeoLocationProvider.LocationChanged.Subscribe(OnGeoLocationProviderLocationChanged));
        }

        protected override void OnDisposing()
        {
            // The empty using block only disposes the update task, before the base class runs its
            // own disposal.
            using (_updateLocationTask)
            {
            }

            base.OnDisposing();
        }

        public override XGuid AlertId => Sync.Get(SyncRoot, ref _parameters)?.AlertId ?? XGuid.Empty;

        private void OnAcknowledged(XSafeZoneAlertAcknowledge acknowledge)
        {
            var alertId = AlertId;
            // A cancel in progress takes precedence, so a late acknowledge cannot move the alert
            // back.
            if (acknowledge.Id == alertId && State != SafeZoneAlertState.Canceling)
            {
                State = SafeZoneAlertState.Acknowledged;
            }
        }

        /// <summary>
        /// When the channel reopens, the state is fetched again so that acknowledgements or
        /// resolutions sent while it was closed are picked up.
        /// </summary>
        private async void OnChannelStateChanged(XChannelState value)
        {
            if (value != XChannelState.Open)
                return;

            await RetrieveAlertStateAsync(AsyncOptions.None);
        }

        private void OnGeoLocationProviderLocationChanged(GeoLocation location)
        {
            bool changed = false;
            lock (SyncRoot.CheckLock())
            {
                // The location must pass the filter against both the last sent and the pending
                // location, so a near-duplicate of either does not wake the task; Set is called
                // outside the lock.
                if (_locationFilter.Accept(_lastUpdatedLocation, location) &&
                    _locationFilter.Accept(_pendingLocation, location))
                {
                    _pendingLocation = location;
                    changed = true;
                }
            }

            if (changed)
            {
                _updateLocationTask.Set();
            }
        }

        private void OnResolved(XSafeZoneAlertResolve resolve)
        {
            var alertId = AlertId;
            if (resolve.Id == alertId && State != SafeZoneAlertState.Canceling)
            {
                State = SafeZoneAlertState.Resolved;
            }
        }

        protected override async Task ActivateAsyncCore([NotNull] SafeZoneAlertActivateParameters parameters, AsyncOptions asyncOptions)
        {
            // The id is assigned before sealing so that the sealed copy carries it.
            parameters.AlertId ??= XGuid.NewGuid();

            parameters = parameters.AsSealed();
            State = SafeZoneAlertState.GettingLocation;
            var location = await _settings.GeoLocationProvider.GetLocationAsync(x => _locationFilter.Accept(null, x), asyncOptions);
            State = SafeZoneAlertState.SendingLocation;

            var alert = CreateAlert(parameters, location);
            await _settings.AlertClient.AlertAsync(alert, asyncOptions);

            State = SafeZoneAlertState.AwaitingAcknowledgement;
            // Parameters are stored only after the first send, so until then UpdateLocationAsync
            // sees an empty AlertId and sends nothing.
            lock (SyncRoot.CheckLock())
            {
                _parameters = parameters;
                _lastUpdatedLocation = location;
            }

            await RetrieveAlertStateAsync(asyncOptions);
        }

        protected override async Task CancelAsyncCore(AsyncOptions asyncOptions)
        {
            // Read before clearing, because clearing _parameters makes AlertId empty.
            var alertId = AlertId;

            lock (SyncRoot.CheckLock())
            {
                _parameters = null; // stop location updates to the service.
                _pendingLocation = null;
                _lastUpdatedLocation = null;
            }

            await _settings.AlertClient.CancelAsync(alertId, asyncOptions);
        }

        private async Task RetrieveAlertStateAsync(AsyncOptions asyncOptions)
        {
            XGuid alertId;
            lock (SyncRoot)
            {
                if (State == SafeZoneAlertState.Canceling)
                    return;

                alertId = AlertId;
                if (alertId == XGuid.Empty)
                    return;
            }

            try
            {
                // Uses AsyncOptions.None, so the caller's options do not apply to this request.
                var state = await _settings.AlertClient.GetStateAsync(alertId, AsyncOptions.None);
                // Any other state string leaves State unchanged.
                switch (state)
                {
                    case "resolved":
                        State = SafeZoneAlertState.Resolved;
                        break;
                    case "acknowledged":
                        State = SafeZoneAlertState.Acknowledged;
                        break;
                }
            }
            catch (Exception e)
            {
                // Errors are logged, not rethrown, because the channel-state handler awaits this
                // from an async void method.
                Tracer.For(this).With(e).Error("Failed to retrieve alert state.");
            }
        }

        private async Task UpdateLocationAsync(AsyncOptions asyncOptions)
        {
            GeoLocation location = null;
            SafeZoneAlertActivateParameters parameters = null;

            try
            {
                XGuid alertId;
                lock (SyncRoot.CheckLock())
                {
                    alertId = AlertId;
                    if (alertId != XGuid.Empty)
                    {
                        // Parameters and location are copied under the lock so that the send works
                        // on a consistent pair even if cancel runs meanwhile.
                        parameters = _parameters;
                        location = _pendingLocation;
                    }
                }

                if (alertId != XGuid.Empty && location != null)
                {
                    var alert = CreateAlert(parameters, location);
                    await _settings.AlertClient.AlertAsync(alert, asyncOptions);
                    lock (SyncRoot.CheckLock())
                    {
                        _lastUpdatedLocation = location;
                        // If a newer location arrived during the send, it stays pending instead of
                        // being dropped.
                        if (ReferenceEquals(_pendingLocation, location))
                            _pendingLocation = null;
                    }

                    OnLocationUpdated(location);
                    Tracer.For(this).Verbose(System.Runtime.CompilerServices.FormattableStringFactory.Create("Alert location updated to {0}.", location));
                }
                location = null;
            }
            catch (Exception e) when (!(e is OperationCanceledException) && !(e is ObjectDisposedException))
            {
                Tracer.For(this).With(e).Error("An error occured while updating alert location.");
            }
        }
    }
}
