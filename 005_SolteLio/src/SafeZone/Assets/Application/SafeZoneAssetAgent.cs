/*
 * Keeps the server's copy of this asset's location and status in step with a local geo-location
 * provider and with caller requests. All state lives in one InternalState snapshot that is
 * replaced, not edited, under _syncRoot. Provider events, UpdateLocation, UpdateStatus and
 * IsEnabled each swap in a changed copy. Every swap raises the matching property notifications and
 * signals an event task that runs HandleStateChangedAsync. That handler sends whatever is flagged
 * as pending through the client, then swaps in a snapshot clearing the flags for what was sent,
 * and pushes sent locations to LocationUpdated.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Reactive.Subjects;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Assets.Service;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.Messaging.Modules.UserLocation.Domain;

namespace SolteLio.SafeZone.Assets.Application
{
    public class SafeZoneAssetAgent : FaultableObservablePropertyObject
    {
        readonly EventTask _internalStateChangedTask;
        readonly WeakSubject<GeoLocation> _locationUpdated = new WeakSubject<GeoLocation>();
        readonly SafeZoneAssetAgentSettings _settings;
        readonly object _syncRoot = new object();
        InternalState _internalState;

        public SafeZoneAssetAgent([NotNull] SafeZoneAssetAgentSettings settings)
        {
            _settings = settings.AsSealed();
            // The first snapshot is disabled, with status "offline" and pending status
            // "available", so enabling is what triggers the first send.
            _internalState = new InternalState(settings.GeoLocationFilter);

            Disposable.Add(settings.GeoLocationProvider.LocationChanged.Subscribe(OnGeoLocationProviderLocationChanged));
            _internalStateChangedTask = EventTask.StartNew(HandleStateChangedAsync, Faultable);
        }

        protected override void OnDisposing()
        {
            // The empty using blocks dispose the subject first and then the event task, before the
            // base class tears down.
            using (_internalStateChangedTask)
            using (_locationUpdated)
            {
            }
            
            base.OnDisposing();
        }

        public bool IsEnabled
        {
            get => GetInternalState().IsEnabled;
            set => SetInternalState(x => x.OnIsEnabledChanged(value));
        }

        public IObservable<GeoLocation> LocationUpdated => _locationUpdated.Subscriber;

        public string Status => GetInternalState().Status;

        public bool HasPendingUpdate
        {
            get
            {
                var state = GetInternalState();
                return state.ShouldUpdateLocation ||
                       state.ShouldUpdateStatus;
            }
        }

        InternalState GetInternalState()
        {
            return Sync.Get(_syncRoot, ref _internalState);
        }

        async Task HandleStateChangedAsync(AsyncOptions asyncOptions)
        {
            try
            {
                // One snapshot is used for the whole run. Changes made during the awaits land in
                // newer snapshots, and each of those swaps signals the task again.
                var state = GetInternalState();
                if (state.ShouldUpdateLocation ||
                    state.ShouldUpdateStatus)
                {
                    var pendingLocation = state.PendingLocation;
                    var currentLocation = _settings.GeoLocationProvider.Current;

                    // When nothing is queued, the provider's current location is used if the
                    // sticky filter accepts it against no previous location, for example right
                    // after enabling.
                    if (pendingLocation == null &&
                        state.LocationFilter.Accept(null, currentLocation))
                    {
                        pendingLocation = currentLocation;
                    }
                    
                    if (pendingLocation != null)
                    {
                        // The inner filter checks the queued location against the last sent one. A
                        // pending status change forces the send anyway, so location and status go
                        // out together.
                        if (state.LocationFilter.InnerFilter.WithTracing("Asset: Last -> Pending")
                                .Accept(state.LastLocation, pendingLocation) ||
                            state.ShouldUpdateStatus)
                        {
                            await _settings.Client.SetLocationAsync(pendingLocation.ToXLocation(), state.PendingStatus, asyncOptions);

                            // Flags are cleared only for the location and status that were
                            // actually sent, using the captured snapshot's PendingStatus rather
                            // than any newer one.
                            SetInternalState(x => x.OnLocationUpdated(pendingLocation, state.PendingStatus));
                            _locationUpdated.OnNext(pendingLocation);

                            Tracer.For(this).Verbose($"Asset location updated to {pendingLocation} with status {state.PendingStatus}.");
                        }
                    }
                    else if (state.ShouldUpdateStatus)
                    {
                        // Reached only when no location is available, so the status is sent alone.
                        await _settings.Client.SetStatusAsync(state.PendingStatus, asyncOptions);

                        SetInternalState(x => x.OnStatusUpdated(state.PendingStatus));

                        Tracer.For(this).Verbose($"Asset status updated to {state.PendingStatus}.");
                    }
                }
            }
            catch (Exception ex) when (!(ex is OperationCanceledException || ex is ObjectDisposedException))
            {
                // Other failures are logged and swallowed. The snapshot is left unchanged, so the
                // pending flags stay set. Cancellation and disposal escape the filter above.
                Tracer.For(this).With(ex).Error("An error occured while updating asset location or status.");
            }
        }

        void OnGeoLocationProviderLocationChanged(GeoLocation location)
        {
            // A new reading is judged against the queued location if there is one, otherwise
            // against the last sent location.
            var state = GetInternalState();
            if (state.PendingLocation != null)
            {
                if (state.LocationFilter.WithTracing("Asset: Pending -> New").Accept(state.PendingLocation, location))
                {
                    SetInternalState(x => x.OnPendingLocationChanged(location));
                }
            }
            else if (state.LocationFilter.WithTracing("Asset: Last -> New").Accept(state.LastLocation, location))
            {
                SetInternalState(x => x.OnPendingLocationChanged(location));
            }
        }

        void OnInternalStateChanged(InternalState oldValue, InternalState newValue)
        {
            if (oldValue.IsEnabled != newValue.IsEnabled)
            {
                OnPropertyChanged(nameof(IsEnabled));
            }

            if (oldValue.Status != newValue.Status)
            {
                OnPropertyChanged(nameof(Status));
            }
            
            if ((oldValue.ShouldUpdateLocation != newValue.ShouldUpdateLocation) ||
                (oldValue.ShouldUpdateStatus != newValue.ShouldUpdateStatus))
            {
                OnPropertyChanged(nameof(HasPendingUpdate));
            }

            _internalStateChangedTask.Set();
        }

        void SetInternalState(Func<InternalState, InternalState> change)
        {
            InternalState oldValue, newValue;
            // The change delegate runs under the lock so concurrent swaps cannot lose each other's
            // edits. Notifications run after the lock is released.
            lock (_syncRoot.CheckLock())
            {
                oldValue = _internalState;
                newValue = change(oldValue);
                _internalState = newValue;
            }

            OnInternalStateChanged(oldValue, newValue);
        }

        public void UpdateLocation()
        {
            var state = GetInternalState();
            var currentLocation = _settings.GeoLocationProvider.Current;

            // If the filter accepts the current location against the queued one, it is queued
            // again. The forced state clears LastLocation so the send-time check compares against
            // no previous location.
            if (state.LocationFilter.WithTracing("Asset: Pending -> Current").Accept(state.PendingLocation, currentLocation))
            {
                SetInternalState(x => x.OnForceLocationUpdate(currentLocation));
            }
        }

        public void UpdateStatus([NotEmpty] string value)
        {
            // The status is recorded even while disabled but flagged for sending only when
            // enabled. A later enable then sends it, or "available" if it is "offline".
            SetInternalState(x => x.OnStatusChanged(value));
        }

        /// <summary>
        /// A snapshot that is immutable by copy: each On* method returns a shallow clone with its
        /// edits and leaves the original intact for readers still holding it.
        /// </summary>
        class InternalState
        {
            public InternalState(IGeoLocationFilter locationFilter)
            {
                LocationFilter = locationFilter.AsSticky();
            }

            public bool IsEnabled { get; private set; }
            public GeoLocation LastLocation { get; private set; }
            /// <summary>
            /// This property is get-only, so MemberwiseClone copies the reference and every
            /// snapshot shares one filter. ResetFilter therefore resets it for all of them.
            /// </summary>
            public StickyGeoLocationFilter LocationFilter { get; }
            public GeoLocation PendingLocation { get; private set; }
            public string PendingStatus { get; private set; } = "available";
            public bool ShouldUpdateLocation { get; private set; }
            public bool ShouldUpdateStatus { get; private set; }
            public string Status { get; private set; } = "offline";

            InternalState Clone(Action<InternalState> init)
            {
                var instance = (InternalState)MemberwiseClone();
                init(instance);
                return instance;
            }

            public InternalState OnForceLocationUpdate(GeoLocation value)
            {
                return Clone(x =>
                {
                    // Ignored while disabled. Otherwise the value is queued and the last sent
                    // location is forgotten, so the value is not filtered against it.
                    if (x.IsEnabled)
                    {
                        x.ShouldUpdateLocation = true;
                        x.ResetFilter();
                        x.LastLocation = null;
                        x.PendingLocation = value;
                    }
                });
            }

            public InternalState OnIsEnabledChanged(bool value)
            {
                return Clone(x =>
                {
                    // Going from enabled to disabled queues an "offline" status and drops any
                    // location send. Going from disabled to enabled flags both and resets the
                    // filter. Setting the same value changes nothing but IsEnabled.
                    if (x.IsEnabled)
                    {
                        if (!value)
                        {
                            x.PendingStatus = "offline";
                            x.ShouldUpdateStatus = true;
                            x.ShouldUpdateLocation = false;
                        }
                    }
                    else if (value)
                    {
                        // A status left at "offline" by an earlier disable is turned back into
                        // "available". Any other status set while disabled is kept.
                        if (x.PendingStatus == "offline")
                        {
                            x.PendingStatus = "available";
                        }
                        
                        x.ShouldUpdateStatus = true;
                        x.ShouldUpdateLocation = true;
                        x.ResetFilter();
                    }

                    x.IsEnabled = value;
                });
            }

            public InternalState OnLocationUpdated(GeoLocation location, string status)
            {
                return Clone(x =>
                {
                    x.LastLocation = location;
                    x.Status = status;

                    // If a newer location arrived while the send was in flight, PendingLocation
                    // differs and stays flagged for the next run.
                    if (x.PendingLocation == location)
                    {
                        x.PendingLocation = null;
                        x.ShouldUpdateLocation = false;
                    }

                    if (x.PendingStatus == status)
                    {
                        x.ShouldUpdateStatus = false;
                    }
                });
            }

            public InternalState OnPendingLocationChanged(GeoLocation value)
            {
                return Clone(x =>
                {
                    // Readings that arrive while disabled are dropped rather than queued.
                    if (x.IsEnabled)
                    {
                        x.ShouldUpdateLocation = true;
                        x.PendingLocation = value;
                    }
                });
            }

            public InternalState OnStatusChanged(string value)
            {
                return Clone(x =>
                {
                    x.PendingStatus = value;
                    
                    if (x.IsEnabled)
                    {
                        x.ShouldUpdateStatus = true;
                    }
                });
            }

            public InternalState OnStatusUpdated(string value)
            {
                return Clone(x =>
                {
                    x.Status = value;
                    
                    if (x.PendingStatus == value)
                    {
                        x.ShouldUpdateStatus = false;
                    }
                });
            }

            void ResetFilter()
            {
                LocationFilter.Reset();
            }
        }
    }
}
