/*
 * Every public setter, method and event handler turns into one transition of InternalState through
 * SetInternalState. SetInternalState swaps the state under the lock and then compares the old and
 * new state: it raises a change notification for each field that differs, arms the escalate timer
 * when the confirmed escalation time changes, and wakes the EventTask. HandleStateChangedAsync
 * takes a snapshot, sends at most one request, and applies the answer through OnCheckedIn,
 * OnCheckedOut or OnCheckInRefused. These compare the snapshot's Version with the current one, so
 * an answer to an outdated request does not clear newer pending work. Location changes pass a
 * sticky filter, and changes from the transition monitor drive automatic check-in and check-out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.UserLocation.Domain;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.SafeZone.CheckIns.Service;
using SolteLio.SafeZone.Core.Application;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.CheckIns.Application
{
    /// <summary>
    /// Keeps the user's check-in with the safety service: check-ins (manual, on demand, timed or
    /// automatic inside an auto check-in region), check-outs and the location of a running
    /// check-in. Every change goes through an immutable InternalState swapped under a lock, and one
    /// background EventTask sends whatever is still pending, as the asset agent does.
    /// </summary>
    public class SafeZoneCheckInAgent : FaultableObservablePropertyObject
    {
        /// <summary>
        /// Fires once per arming (its period is infinite) and is re-armed from ArmEscalateTimer
        /// after each confirmed escalation time or capped wait.
        /// </summary>
        readonly Timer _escalateTimer;
        readonly EventTask _internalStateChangedTask;
        readonly WeakSubject<GeoLocation> _locationUpdated = new WeakSubject<GeoLocation>();
        readonly SafeZoneCheckInAgentSettings _settings;
        readonly object _syncRoot = new object();
        /// <summary>
        /// Always replaced as a whole and never changed in place, so a reader holds a consistent
        /// snapshot.
        /// </summary>
        InternalState _internalState;

        public SafeZoneCheckInAgent([NotNull] SafeZoneCheckInAgentSettings settings)
        {
            _settings = settings.AsSealed();
            // Starts disabled, with no pending check-in, check-out or location.
            _internalState = new InternalState(settings.GeoLocationFilter);
            // The single-argument Timer constructor leaves the timer unarmed until
            // ArmEscalateTimer sets a due time.
            _escalateTimer = new Timer(_ => OnEscalateTimerElapsed());

            Disposable.Add(settings.GeoLocationProvider.LocationChanged.Subscribe(OnGeoLocationProviderLocationChanged));
            Disposable.Add(settings.TransitionMonitor.PropertyChanged.Subscribe(OnTransitionMonitorPropertyChanged));
            // A channel that opens again lets a send that failed meanwhile go out.
            Disposable.Add(settings.Client.SubscribeChannelState(x =>
            {
                // This handler and the ones above can run before the task field is assigned below,
                // hence the null-conditional calls here and in OnInternalStateChanged.
                if (x == XChannelState.Open)
                    _internalStateChangedTask?.Set();
            }));
            // Started after the subscriptions, so its first run already sees changes made during
            // construction.
            _internalStateChangedTask = EventTask.StartNew(HandleStateChangedAsync, Faultable);
            // Reads the current Inside once, so an agent created inside an auto check-in region
            // starts in the matching state.
            OnTransitionMonitorPropertyChanged(nameof(ISafeZoneTransitionMonitor.Inside));
        }

        protected override void OnDisposing()
        {
            using (_escalateTimer)
            using (_internalStateChangedTask)
            using (_locationUpdated)
            {
            }

            base.OnDisposing();
        }

        public SafeZoneCheckInState State => GetInternalState().State;

        public bool IsEnabled => GetInternalState().IsEnabled;

        public bool IsDemandEnabled => GetInternalState().IsDemandEnabled;

        /// <summary>
        /// Allows automatic check-in inside an auto check-in region; taking it away ends an
        /// automatic check-in.
        /// </summary>
        public bool IsAutoEnabled
        {
            get => GetInternalState().IsAutoEnabled;
            // A change may itself start or end an automatic check-in through
            // OnAutoConditionChanged.
            set => SetInternalState(x => x.OnIsAutoEnabledChanged(value));
        }

        public bool IsInsideAutoCheckInRegion => GetInternalState().IsInsideAutoRegion;

        /// <summary>
        /// The time at which the next check-in escalates if the user does not check in again; a
        /// new time takes a new escalation id.
        /// </summary>
        public DateTimeOffset? EscalateTimestamp
        {
            get => GetInternalState().EscalateTimestamp;
            set => SetInternalState(x => x.OnEscalateTimestampChanged(value));
        }

        public XGuid EscalateId
        {
            get => GetInternalState().EscalateId;
            // These plain setters do not touch Version or any pending flag, so the new value goes
            // out only with the next check-in.
            set => SetInternalState(x => x.Clone(y => y.EscalateId = value));
        }

        public string UserNote
        {
            get => GetInternalState().UserNote;
            set => SetInternalState(x => x.Clone(y => y.UserNote = value));
        }

        public SafeZoneCheckInZoneExitEscalateModes ZoneExitEscalateModes
        {
            get => GetInternalState().ZoneExitEscalateModes;
            set => SetInternalState(x => x.Clone(y => y.ZoneExitEscalateModes = value));
        }

        public bool HasPendingUpdate => GetInternalState().HasPendingUpdate;

        public IObservable<GeoLocation> LocationUpdated => _locationUpdated.Subscriber;

        /// <summary>
        /// Checks in (again); a check-in while checked in sends the new timer and note.
        /// </summary>
        public void Enable(bool demand)
        {
            // The Version bump in OnEnabled keeps any request already in flight from clearing the
            // new pending check-in when its answer arrives.
            SetInternalState(x => x.OnEnabled(demand));
        }

        /// <summary>
        /// Checks out. <paramref name="isRestoring"/> only records a disabled state read back from
        /// storage, so no check-out is sent.
        /// </summary>
        public void Disable(bool isRestoring)
        {
            SetInternalState(x => x.OnDisabled(isRestoring, false));
        }

        public void UpdateLocation()
        {
            var currentLocation = _settings.GeoLocationProvider.Current;
            // Without a current fix nothing happens. The forced flag resets the sticky filter, so
            // later location changes are judged against this location.
            if (currentLocation != null)
                SetInternalState(x => x.OnPendingLocationChanged(currentLocation, true));
        }

        InternalState GetInternalState()
        {
            return Sync.Get(_syncRoot, ref _internalState);
        }

        void SetInternalState(Func<InternalState, InternalState> change)
        {
            InternalState oldValue, newValue;
            lock (_syncRoot.CheckLock())
            {
                oldValue = _internalState;
                // The change function only builds the new state. Notifications and the task
                // wake-up run after the lock is released, so handlers do not run while the lock is
                // held.
                newValue = change(oldValue);
                _internalState = newValue;
            }

            OnInternalStateChanged(oldValue, newValue);
        }

        void OnInternalStateChanged(InternalState oldValue, InternalState newValue)
        {
            if (oldValue.IsEnabled != newValue.IsEnabled)
                OnPropertyChanged(nameof(IsEnabled));
            if (oldValue.IsDemandEnabled != newValue.IsDemandEnabled)
                OnPropertyChanged(nameof(IsDemandEnabled));
            if (oldValue.IsAutoEnabled != newValue.IsAutoEnabled)
                OnPropertyChanged(nameof(IsAutoEnabled));
            if (oldValue.IsInsideAutoRegion != newValue.IsInsideAutoRegion)
                OnPropertyChanged(nameof(IsInsideAutoCheckInRegion));
            if (oldValue.EscalateTimestamp != newValue.EscalateTimestamp)
                OnPropertyChanged(nameof(EscalateTimestamp));
            if (oldValue.EscalateId != newValue.EscalateId)
                OnPropertyChanged(nameof(EscalateId));
            if (oldValue.UserNote != newValue.UserNote)
                OnPropertyChanged(nameof(UserNote));
            if (oldValue.ZoneExitEscalateModes != newValue.ZoneExitEscalateModes)
                OnPropertyChanged(nameof(ZoneExitEscalateModes));
            if (oldValue.HasPendingUpdate != newValue.HasPendingUpdate)
                OnPropertyChanged(nameof(HasPendingUpdate));
            if (oldValue.State != newValue.State)
                OnPropertyChanged(nameof(State));

            // The timer is armed only when the confirmed time changes to a value; a timestamp that
            // is resent unchanged does not arm it again.
            if (oldValue.SentEscalateTimestamp != newValue.SentEscalateTimestamp && newValue.SentEscalateTimestamp is DateTimeOffset escalateTimestamp)
                ArmEscalateTimer(escalateTimestamp);

            // Every transition wakes the sender, which then decides from its snapshot whether
            // anything is pending.
            _internalStateChangedTask?.Set();
        }

        /// <summary>
        /// The timer wakes the agent when the escalation time of the confirmed check-in passes; a
        /// timer waits at most about 49 days, so a later time is reached in steps.
        /// </summary>
        void ArmEscalateTimer(DateTimeOffset escalateTimestamp)
        {
            // Example: an escalation two hours ahead gives a two-hour due time; a past time gives
            // zero, so the timer fires at once; a time 40 days ahead is cut to 30 days, and the
            // elapsed handler re-arms for the remaining 10.
            var dueTime = escalateTimestamp - DateTimeOffset.Now;
            var maxDueTime = TimeSpan.FromDays(30);
            _escalateTimer.Change(dueTime < TimeSpan.Zero ? TimeSpan.Zero : dueTime > maxDueTime ? maxDueTime : dueTime, Timeout.InfiniteTimeSpan);
        }

        void OnEscalateTimerElapsed()
        {
            // Marks the check-in overdue once the confirmed escalation time is at or before now.
            SetInternalState(x => x.OnTimeElapsed(DateTimeOffset.Now));
            var state = GetInternalState();
            try
            {
                // Not yet overdue means the wait was capped, so the timer is armed again. Change
                // throws ObjectDisposedException when the timer has already been disposed.
                if (!state.IsOverdue && state.SentEscalateTimestamp is DateTimeOffset escalateTimestamp)
                    ArmEscalateTimer(escalateTimestamp);
            }
            catch (ObjectDisposedException)
            {
                // The agent was disposed meanwhile.
            }
        }

        /// <summary>
        /// Sends a pending check-out first, else a pending check-in or location update, each from
        /// one snapshot; the pending flags clear only when the matching confirmation finds the
        /// same request still pending.
        /// </summary>
        async Task HandleStateChangedAsync(AsyncOptions asyncOptions)
        {
            try
            {
                // One snapshot drives the whole pass; it is handed to the confirmation transitions
                // for their Version check.
                var state = GetInternalState();
                // A pending check-out takes priority over any check-in or location update in the
                // same pass.
                if (state.ShouldCheckOut)
                {
                    await _settings.Client.CheckOutAsync(asyncOptions);
                    // The snapshot taken before the call is passed in, so an Enable made while the
                    // request ran keeps its pending check-in.
                    SetInternalState(x => x.OnCheckedOut(state));
                    Tracer.For(this).Verbose("Checked out.");
                }
                else if (state.ShouldCheckIn || state.ShouldUpdateLocation)
                {
                    // Without a fix the check-in waits; the next location sets the task again.
                    var location = state.PendingLocation ?? _settings.GeoLocationProvider.Current;
                    if (location == null)
                        return;

                    var transitions = _settings.TransitionMonitor;
                    // Only a new check-in can be refused; location updates are not. Refusal needs
                    // three things: the monitor has seen a transition, the location is outside
                    // every safe zone, and no transition sets IsGlobal to true. Before any
                    // transition, a check-in goes through.
                    if (state.ShouldCheckIn && transitions.HadTransition && !transitions.IsInsideSafeZone(location) &&
                        GetFeatureFieldValue(XSafeZoneCheckInFeatureFields.IsGlobal, transitions.All) != true)
                    {
                        SetInternalState(x => x.OnCheckInRefused(state));
                        Tracer.For(this).Verbose("Check-in refused: no safe zone with check-in around.");
                        return;
                    }

                    // A new check-in sends the requested time. A location update resends the
                    // confirmed time, so the service's escalation is left as it was.
                    var escalateTimestamp = state.ShouldCheckIn ? state.EscalateTimestamp : state.SentEscalateTimestamp;
                    // The escalation id is sent only together with a timestamp; an untimed
                    // check-in sends neither.
                    var escalateId = escalateTimestamp == null ? null : (XStringId) state.EscalateId.ToString();
                    await _settings.Client.CheckInAsync(location.ToXLocation(), escalateTimestamp, escalateId, state.IsAuto, state.UserNote, asyncOptions);

                    // The current time passed here decides whether the confirmed check-in is
                    // already overdue.
                    SetInternalState(x => x.OnCheckedIn(state, location, escalateTimestamp, DateTimeOffset.Now));
                    // Raised only after the service accepted the request.
                    _locationUpdated.OnNext(location);
                    Tracer.For(this).Verbose($"Checked in at {location} escalating at {escalateTimestamp}.");
                }
            }
            catch (Exception ex) when (!(ex is OperationCanceledException || ex is ObjectDisposedException))
            {
                Tracer.For(this).With(ex).Error("An error occured while checking in or out.");
                // The pending flags stay set, so the next state change or a reopened channel
                // retries the same work. Cancellation and disposal are not treated as errors.
                SetInternalState(x => x.Clone(y => y.HasError = true));
            }
        }

        void OnGeoLocationProviderLocationChanged(GeoLocation location)
        {
            var state = GetInternalState();
            // A new fix is compared with the pending location, or with the last sent one when none
            // is pending. A fix the filter rejects changes nothing.
            if (state.LocationFilter.Accept(state.PendingLocation ?? state.LastLocation, location))
                SetInternalState(x => x.OnPendingLocationChanged(location, false));
        }

        void OnTransitionMonitorPropertyChanged(string propertyName)
        {
            // Only a change of Inside affects the auto check-in region.
            if (propertyName != nameof(ISafeZoneTransitionMonitor.Inside))
                return;

            // The comparison with true turns a missing or default value into false.
            var isInsideAutoRegion = GetFeatureFieldValue(XSafeZoneCheckInFeatureFields.IsAutoEnabled, _settings.TransitionMonitor.Inside) == true;
            SetInternalState(x => x.OnIsInsideAutoRegionChanged(isInsideAutoRegion));
        }

        /// <summary>
        /// The first check-in feature value set on a transition's floor, region or safe zone, in
        /// that order.
        /// </summary>
        static T GetFeatureFieldValue<T>(XDataField<T> field, IEnumerable<SafeZoneTransition> transitions)
        {
            // Features are read per transition in the order floor, region, safe zone. The first
            // value that differs from the field's default wins, and when none differs the result
            // is default(T). Example: transitions A and B, A's floor without the feature, A's
            // region with true, so the result is true.
            var name = (XStringId) XSafeZoneCheckInNames.Namespace;
            return transitions
                .SelectMany(x => new[] { x.RegionFloor?.Feature(name), x.Region?.Feature(name), x.SafeZone?.Feature(name) })
                .Select(x => field.GetValueOrDefault((XDataForm) x))
                .FirstOrDefault(x => !EqualityComparer<T>.Default.Equals(x, field.DefaultValue));
        }

        /// <summary>
        /// MemberwiseClone makes shallow copies, so every clone shares one LocationFilter instance,
        /// and a Reset on one state affects all of them.
        /// </summary>
        internal class InternalState
        {
            public InternalState(IGeoLocationFilter locationFilter)
            {
                LocationFilter = locationFilter.AsSticky();
            }

            public bool IsEnabled { get; private set; }
            public bool IsDemandEnabled { get; private set; }
            public bool IsAutoEnabled { get; private set; }
            public bool IsInsideAutoRegion { get; private set; }
            /// <summary>
            /// The running check-in was started automatically.
            /// </summary>
            public bool IsAuto { get; private set; }
            /// <summary>
            /// The last check-in or check-out was made by the agent, not by the user.
            /// </summary>
            public bool IsAutomatic { get; private set; }
            public bool IsCheckedIn { get; private set; }
            public bool IsRefused { get; private set; }
            public bool IsOverdue { get; private set; }
            public bool HasError { get; set; }
            public bool ShouldCheckIn { get; private set; }
            public bool ShouldCheckOut { get; private set; }
            public bool ShouldUpdateLocation { get; private set; }
            /// <summary>
            /// Bumped by OnEnabled and OnDisabled. Confirmations apply their pending-flag changes
            /// only when it still equals the value in the sent snapshot.
            /// </summary>
            public int Version { get; private set; }
            public DateTimeOffset? EscalateTimestamp { get; private set; }
            public XGuid EscalateId { get; set; }
            public string UserNote { get; set; }
            public SafeZoneCheckInZoneExitEscalateModes ZoneExitEscalateModes { get; set; }
            /// <summary>
            /// The escalation time of the confirmed check-in; null for an untimed one.
            /// </summary>
            public DateTimeOffset? SentEscalateTimestamp { get; private set; }
            public GeoLocation LastLocation { get; private set; }
            public GeoLocation PendingLocation { get; private set; }
            public StickyGeoLocationFilter LocationFilter { get; }

            public bool HasPendingUpdate => ShouldCheckIn || ShouldCheckOut || ShouldUpdateLocation;

            /// <summary>
            /// Example: nothing pending and not checked in gives Available. A pending check-in with
            /// an escalation time gives CheckingIn and Acknowledging.
            /// </summary>
            public SafeZoneCheckInState State
            {
                get
                {
                    SafeZoneCheckInState state = 0;
                    // CheckingOut wins over CheckingIn. OnEnabled and OnDisabled also clear each
                    // other's flag.
                    if (ShouldCheckOut)
                        state |= SafeZoneCheckInState.CheckingOut;
                    else if (ShouldCheckIn)
                        state |= SafeZoneCheckInState.CheckingIn;
                    if (IsCheckedIn && !ShouldCheckOut)
                        state |= SafeZoneCheckInState.CheckedIn | SafeZoneCheckInState.DeviceBatteryLow;
                    if (!IsCheckedIn && !ShouldCheckIn && !ShouldCheckOut)
                        state |= SafeZoneCheckInState.Available;
                    if (IsAuto && IsEnabled)
                        state |= SafeZoneCheckInState.Auto;
                    if (IsDemandEnabled && IsEnabled)
                        state |= SafeZoneCheckInState.Demand;
                    if (HasError)
                        state |= SafeZoneCheckInState.Error;
                    if (IsAutomatic)
                        state |= SafeZoneCheckInState.CheckInDisabled;
                    if (IsRefused)
                        state |= SafeZoneCheckInState.ClientSafetyZoneNotConfigured;
                    if (ZoneExitEscalateModes != SafeZoneCheckInZoneExitEscalateModes.None)
                        state |= SafeZoneCheckInState.GotZoneExitEscalateModes;
                    if (ShouldCheckIn && EscalateTimestamp != null)
                        state |= SafeZoneCheckInState.Acknowledging;
                    // A confirmed check-in is either untimed, timed and due, or timed and overdue.
                    if (IsCheckedIn && !ShouldCheckOut)
                    {
                        if (SentEscalateTimestamp == null)
                            state |= SafeZoneCheckInState.Checked;
                        else if (IsOverdue)
                            state |= SafeZoneCheckInState.TimedAcknowledgementEnabled | SafeZoneCheckInState.Overdue | SafeZoneCheckInState.Escalated;
                        else
                            state |= SafeZoneCheckInState.TimedAcknowledgementEnabled | SafeZoneCheckInState.Due;
                    }

                    return state;
                }
            }

            public InternalState Clone(Action<InternalState> init)
            {
                var instance = (InternalState) MemberwiseClone();
                init(instance);
                return instance;
            }

            public InternalState OnEnabled(bool demand)
            {
                return Clone(x =>
                {
                    // A check-in while an automatic one runs keeps it automatic.
                    x.IsAuto = x.IsEnabled && x.IsAuto;
                    x.IsEnabled = true;
                    x.IsDemandEnabled = demand;
                    x.IsAutomatic = false;
                    x.IsRefused = false;
                    x.ShouldCheckIn = true;
                    x.ShouldCheckOut = false;
                    // The new Version outdates any confirmation of an earlier request.
                    x.Version++;
                });
            }

            public InternalState OnDisabled(bool isRestoring, bool isAutomatic)
            {
                return Clone(x =>
                {
                    // Only a check-in that was confirmed or may have reached the service is
                    // checked out.
                    x.ShouldCheckOut = !isRestoring && (x.IsCheckedIn || x.ShouldCheckIn || x.ShouldCheckOut);
                    // With nothing to check out, the state counts as checked out at once.
                    if (!x.ShouldCheckOut)
                        x.IsCheckedIn = false;
                    x.IsEnabled = false;
                    x.IsDemandEnabled = false;
                    x.IsAuto = false;
                    x.IsAutomatic = isAutomatic;
                    x.ShouldCheckIn = false;
                    // Clearing ShouldUpdateLocation drops a pending location update. The location
                    // itself stays and is used by the next check-in.
                    x.ShouldUpdateLocation = false;
                    x.Version++;
                });
            }

            public InternalState OnIsAutoEnabledChanged(bool value)
            {
                var state = Clone(x => x.IsAutoEnabled = value);
                // wasAuto is read from this, the state before the clone, and
                // OnAutoConditionChanged reads the new values. Example: enabling auto while inside
                // the region gives false before and true after, so an automatic check-in starts.
                return state.OnAutoConditionChanged(IsAutoEnabled && IsInsideAutoRegion);
            }

            public InternalState OnIsInsideAutoRegionChanged(bool value)
            {
                var state = Clone(x => x.IsInsideAutoRegion = value);
                return state.OnAutoConditionChanged(IsAutoEnabled && IsInsideAutoRegion);
            }

            /// <summary>
            /// Entering an auto check-in region (or allowing auto there) checks in automatically
            /// when not checked in; leaving it ends an automatic check-in. Only the change counts,
            /// so a user's check-out inside the region stays.
            /// </summary>
            InternalState OnAutoConditionChanged(bool wasAuto)
            {
                var isAuto = IsAutoEnabled && IsInsideAutoRegion;
                // Checks in only on a change into the condition and only when not already enabled;
                // the clone then marks the check-in as started automatically.
                if (isAuto && !wasAuto && !IsEnabled)
                    return OnEnabled(false).Clone(x =>
                    {
                        x.IsAuto = true;
                        x.IsAutomatic = true;
                    });
                // Ends only a check-in that was started automatically, and marks the check-out as
                // made by the agent. A check-in the user made stays.
                if (!isAuto && wasAuto && IsEnabled && IsAuto)
                    return OnDisabled(false, true);
                return this;
            }

            public InternalState OnEscalateTimestampChanged(DateTimeOffset? value)
            {
                return Clone(x =>
                {
                    // Setting the same time keeps the id. Null resets it to XGuid.Empty; any other
                    // change gets a fresh id.
                    if (x.EscalateTimestamp != value)
                        x.EscalateId = value == null ? XGuid.Empty : XGuid.NewGuid();
                    x.EscalateTimestamp = value;
                });
            }

            public InternalState OnCheckedIn(InternalState sent, GeoLocation location, DateTimeOffset? escalateTimestamp, DateTimeOffset now)
            {
                return Clone(x =>
                {
                    x.HasError = false;
                    x.LastLocation = location;
                    // Only the location just sent is cleared. A newer one received during the send
                    // stays pending and triggers another update below.
                    if (x.PendingLocation == location)
                        x.PendingLocation = null;
                    x.ShouldUpdateLocation = x.PendingLocation != null && x.IsCheckedIn;
                    // An outdated confirmation still records the location but leaves the pending
                    // check-in for the newer request.
                    if (x.Version != sent.Version)
                        return;
                    x.ShouldCheckIn = false;
                    x.IsCheckedIn = true;
                    x.SentEscalateTimestamp = escalateTimestamp;
                    // A lifted comparison with null is false, so an untimed check-in is never
                    // overdue.
                    x.IsOverdue = escalateTimestamp <= now;
                });
            }

            public InternalState OnCheckedOut(InternalState sent)
            {
                return Clone(x =>
                {
                    x.HasError = false;
                    // An outdated check-out keeps the flags of the newer request, but the error is
                    // cleared anyway.
                    if (x.Version != sent.Version)
                        return;
                    x.ShouldCheckOut = false;
                    x.IsCheckedIn = false;
                    x.SentEscalateTimestamp = null;
                    x.IsOverdue = false;
                });
            }

            public InternalState OnCheckInRefused(InternalState sent)
            {
                // A refusal for an outdated request is ignored.
                if (Version != sent.Version)
                    return this;
                // A running check-in stays as it was; only the new one is dropped.
                if (IsCheckedIn)
                    return Clone(x =>
                    {
                        x.ShouldCheckIn = false;
                        x.IsRefused = true;
                    });
                // Passing isRestoring as true means no check-out is sent for a check-in that never
                // happened. The agent-made flag is kept.
                return OnDisabled(true, IsAutomatic).Clone(x => x.IsRefused = true);
            }

            public InternalState OnPendingLocationChanged(GeoLocation value, bool isForced)
            {
                return Clone(x =>
                {
                    if (isForced)
                        x.LocationFilter.Reset();
                    x.PendingLocation = value;
                    // Without a running check-in, the location is not sent on its own; the next
                    // check-in takes it as its PendingLocation.
                    x.ShouldUpdateLocation = x.IsCheckedIn && !x.ShouldCheckOut;
                });
            }

            public InternalState OnTimeElapsed(DateTimeOffset now)
            {
                // With no confirmed time the comparison is false, so the check-in is not overdue.
                return Clone(x => x.IsOverdue = x.SentEscalateTimestamp <= now);
            }
        }
    }
}
