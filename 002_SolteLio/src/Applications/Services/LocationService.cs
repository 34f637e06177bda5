/*
 * Drives the device's location providers from a state machine. Power, permission, motion and
 * configured-profile changes, plus enable requests, each produce a new InternalState snapshot
 * through SetInternalState, which wakes the single long-running loop in
 * CheckStateContinuouslyAsync. That loop chooses between realtime mode, where providers run
 * continuously, and periodic mode, where providers run in short bursts that end on a timeout or an
 * accurate enough location and are then rescheduled through the background service. Provider
 * locations pass through DelayedCombinedGeoLocationProvider, which holds back the first locations
 * after each start so the best of them is published first; they then feed the suitable-location
 * tracking the loop reads.
 */
namespace SolteLio.Applications.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using SolteLio;
    using SolteLio.Diagnostics;
    using SolteLio.Geography;
    using SolteLio.Reactive;
    using SolteLio.SafeZone.Locations.Protocol;
    using SolteLio.Threading;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;

    [CancelAsync]
    public abstract class LocationService : Service, ILocationService
    {
        /// <summary>
        /// Decides whether an incoming location replaces the last suitable one; OnLocationChanged
        /// stores only the locations it accepts.
        /// </summary>
        private static readonly IGeoLocationFilter SuitableLocationFilter = GeoLocationFilter.Default;

        /// <summary>
        /// Wakes the state loop. It is set on every state change and by ApplySubscription, and
        /// reset at the start of each loop pass, so changes made during a pass trigger another
        /// pass.
        /// </summary>
        private readonly AsyncManualResetEvent _checkStateEvent;
        /// <summary>
        /// Exposed as Provider and handed to the geo location provider service in the constructor;
        /// it receives the concrete providers only when the loop first runs.
        /// </summary>
        private readonly DelayedCombinedGeoLocationProvider _combinedGeoLocationProvider;
        private readonly LocationServiceSettings _settings;

        /// <summary>
        /// Background-execution handle taken in OnInternalStateChanged or ApplySubscription. The
        /// loop takes it over at the start of each pass and disposes it when that pass ends, so the
        /// app keeps running while the pass handles the change.
        /// </summary>
        private IDisposable? _checkStateBackgroundExecutionSubscription;
        /// <summary>
        /// Reference counts for EnableProfile and EnableRealtime; only the moves from zero to one
        /// and back to zero change the state.
        /// </summary>
        private int _enablePeriodUpdatesCount;
        private int _enableRealtimeUpdatesCount;
        /// <summary>
        /// Replaced whole by SetInternalState rather than changed in place; volatile because the
        /// loop reads it through GetInternalState.
        /// </summary>
        private volatile InternalState _internalState;
        private bool _isStarted;
        private IDisposable? _profileBatteryStatisticsSubscription;
        private IDisposable? _providersStartedBatteryStatisticsSubscription;
        private IDisposable? _realtimeBatteryStatisticsSubscription;

        protected LocationService([NotNull] LocationServiceSettings settings)
        {
            _checkStateEvent = new AsyncManualResetEvent();

            _settings = settings.AsSealed();
            // The initial state holds all four profile settings; ActiveProfile later picks among
            // them.
            _internalState = new InternalState(settings.DefaultProfileSettings, settings.LowProfileSettings,
                settings.HighProfileSettings, settings.RealtimeProfileSettings);
            _combinedGeoLocationProvider = new DelayedCombinedGeoLocationProvider(this);

            // Makes consumers of the provider service receive the combined, delayed stream.
            settings.GeoLocationProviderService.SetInnerProvider(_combinedGeoLocationProvider);

            // Each bound property change becomes a new state snapshot, which wakes the loop; the
            // bindings below follow the same path.
            this.Bind(_settings.PowerService, x => nameof(x.IsPluggedIn), x => x.IsPluggedIn,
                x => SetInternalState(s => s.OnIsPluggedInChanged(x)));
            this.Bind(_settings.PowerService, x => nameof(x.BatteryPercent), x => x.BatteryPercent,
                x => SetInternalState(s => s.OnBatteryPercentChanged(x)));
            this.Bind(_settings.PowerService, x => nameof(x.IsPowerSavingMode), x => x.IsPowerSavingMode,
                x => SetInternalState(s => s.OnIsPowerSavingModeChanged(x)));
            this.Bind(_settings.DevicePermissionsService, x => nameof(x.HasActivityMonitoringPermission),
                x => x.HasActivityMonitoringPermission,
                x => SetInternalState(s => s.OnActivityMonitoringPermissionChanged(x)));
            this.Bind(_settings.MotionService, x => nameof(x.CurrentMotion), x => x.CurrentMotion,
                x => SetInternalState(s => s.OnMotionChanged(x)));
            this.Bind(_settings.ConfigService, x => nameof(x.LocationProfile), x => x.LocationProfile,
                x => SetInternalState(s => s.OnProfileChanged(x)));

            // Starts the state loop as a foreground task whose handle is owned by Disposable.
            Disposable.Add(ForegroundTask.StartNew(CheckStateContinuouslyAsync, Faultable));

            // Safe-zone profile messages turn realtime on for a while; see
            // OnSafeZoneLocationProfile.
            Disposable.Add(_settings.LocationProfileClientService.LocationProfileClient.SubscribeLocationProfile(
                OnSafeZoneLocationProfile));
        }

        /// <summary>
        /// The concrete providers. They are read once, when the loop starts, and copied into the
        /// combined provider.
        /// </summary>
        protected abstract IEnumerable<IControllableGeoLocationProvider> GeoLocationProviders { get; }

        protected override void OnDisposing()
        {
            // The empty using block disposes each resource in reverse order when it ends; C# skips
            // null resources, so handles that were never taken are passed over.
            using (_checkStateEvent)
            using (_checkStateBackgroundExecutionSubscription)
            using (_profileBatteryStatisticsSubscription)
            using (_realtimeBatteryStatisticsSubscription)
            using (_providersStartedBatteryStatisticsSubscription)
            {
            }

            base.OnDisposing();
        }

        /// <summary>
        /// The single loop that owns every provider start and stop and every scheduling decision.
        /// Each pass reads one state snapshot and compares it with local flags (isRealtimeEnabled,
        /// isProfileEnabled, isPeriodicTimeout) that remember what was last applied. Because of
        /// this, each branch acts on transitions instead of repeating work. The local functions
        /// capture these variables, which is why the subscription bookkeeping lives inside the
        /// method.
        /// </summary>
        private async Task CheckStateContinuouslyAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            // Waits for the first state change before touching providers; SetProviders runs once
            // here, so GeoLocationProviders is evaluated only once.
            await _checkStateEvent;
            _combinedGeoLocationProvider.SetProviders(GeoLocationProviders.ToArray());

            using (var checkStateTimer = new TimerEx(CheckState, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan))
            {
                // MinValue makes the first periodic pass treat the period as already lapsed.
                // MaxValue in the deadline and timestamp markers means no burst is running, so
                // those checks cannot fire.
                var lastPeriodStart = DateTimeOffset.MinValue;
                var lastPeriodicLocationTimeoutCheck = DateTimeOffset.MaxValue;
                var lastSuitableLocationTimeoutCheck = DateTimeOffset.MaxValue;
                var lastSuitableLocationTimestamp = DateTimeOffset.MaxValue;
                var isProfileEnabled = false;
                var isRealtimeEnabled = false;
                var isPeriodicTimeout = false;
                var profileBackgroundExecutionSubscription = (IDisposable?) null;
                var profileBackgroundExecutionSchedule = (BackgroundExecutionSchedule?) null;
                var realtimeBackgroundExecutionSubscription = (IDisposable?) null;
                var activityMonitoringSubscription = (IDisposable?) null;
                var activeProfileBatteryStatisticsSubscription = (IDisposable?) null;

                // Runs through the dispatcher when a scheduled background wake-up arrives. It
                // keeps the handed subscription for the next pass if none is held, and otherwise
                // releases it at once. Resetting lastPeriodStart makes the next periodic pass
                // start a new burst, and setting the event runs that pass.
                void ApplySubscription(IDisposable subscription)
                {
                    if (_checkStateBackgroundExecutionSubscription is null)
                    {
                        _checkStateBackgroundExecutionSubscription = subscription;
                    }
                    else
                    {
                        subscription.Dispose();
                    }

                    lastPeriodStart = DateTimeOffset.MinValue;
                    _checkStateEvent.Set();
                }

                // Replaces the previous schedule with one for the given period; the returned
                // schedule is kept so it can be cancelled or replaced later.
                async Task SchedulePeriodAsync(TimeSpan period)
                {
                    profileBackgroundExecutionSchedule = await _settings.BackgroundService.ScheduleBackgroundExecutionAsync(
                        profileBackgroundExecutionSchedule, period, OnBackgroundSubscription, asyncOptions);
                }

                void OnBackgroundSubscription(IDisposable subscription)
                {
                    Dispatcher.Invoke(() => ApplySubscription(subscription));
                }

                // Does nothing when nothing is scheduled; clearing the variable afterwards keeps a
                // second call from cancelling the same schedule again.
                async Task CancelProfileScheduleAsync()
                {
                    if (profileBackgroundExecutionSchedule is null)
                    {
                        return;
                    }

                    await _settings.BackgroundService.CancelScheduledBackgroundExecutionAsync(
                        profileBackgroundExecutionSchedule, asyncOptions);
                    profileBackgroundExecutionSchedule = null;
                }

                // The timer callback is CheckState, which only wakes the loop. Timer ticks are how
                // deadlines and period ends get noticed when no other state change arrives.
                void ResetTimer(TimeSpan period)
                {
                    checkStateTimer.Change(period == Timeout.InfiniteTimeSpan ? Timeout.InfiniteTimeSpan : period,
                        TimeSpan.FromSeconds(1));
                }

                try
                {
                    while (true)
                    {
                        // Takes over any background-execution handle acquired since the last pass.
                        // Clearing the field lets changes during this pass acquire a fresh handle.
                        // The captured handle is disposed only when the pass, including its
                        // awaits, finishes.
                        using (SolteLio.Disposable.Capture(_checkStateBackgroundExecutionSubscription))
                        {
                            _checkStateBackgroundExecutionSubscription = null;
                            // Reset before the state is read, so a change that arrives after the
                            // read sets the event again and the wait at the bottom returns
                            // immediately.
                            _checkStateEvent.Reset();

                            // Cancellation surfaces here as an exception and leaves through the
                            // finally block.
                            asyncOptions.ThrowIfCancellationRequested();

                            var internalState = GetInternalState();

                            // The new battery-statistics context is activated before the previous
                            // one, captured here, is disposed, so periodic mode keeps a context
                            // throughout. It is named after the active profile, for example
                            // LocationService.Profile.Low.
                            using (SolteLio.Disposable.Capture(activeProfileBatteryStatisticsSubscription))
                            {
                                if (!internalState.IsRealtimeEnabled && internalState.IsProfileEnabled)
                                {
                                    activeProfileBatteryStatisticsSubscription = _settings.BatteryStatisticsService.ActivateContext(
                                        $"LocationService.Profile.{internalState.ActiveProfile}");
                                }
                                else
                                {
                                    activeProfileBatteryStatisticsSubscription = null;
                                }
                            }

                            // Motion updates are turned on only in periodic mode, where motion
                            // picks the period. The subscription is kept across passes with ??=
                            // and dropped when permission is lost; outside periodic mode it is
                            // left as it is until locations are disabled.
                            if (!internalState.IsRealtimeEnabled && internalState.IsProfileEnabled)
                            {
                                if (internalState.HasActivityMonitoringPermission)
                                {
                                    activityMonitoringSubscription ??= _settings.MotionService.Enable();
                                }
                                else
                                {
                                    activityMonitoringSubscription?.Dispose();
                                    activityMonitoringSubscription = null;
                                }
                            }

                            // A profile period of zero is treated like realtime; for example, a
                            // profile whose walking period is zero keeps providers running while
                            // walking. The inner flag check makes this setup run once per entry
                            // into the mode.
                            if (internalState.IsRealtimeEnabled || (internalState.IsProfileEnabled && internalState.ProfilePeriod == TimeSpan.Zero) )
                            {
                                if (!isRealtimeEnabled)
                                {
                                    if (internalState.IsRealtimeEnabled)
                                    {
                                        Tracer.For(this).Verbose("Enabled realtime locations.");
                                    }
                                    else
                                    {
                                        Tracer.For(this).Verbose("Enabled realtime profile locations.");
                                    }

                                    isRealtimeEnabled = true;
                                    // Clearing isProfileEnabled makes a later return to periodic
                                    // mode redo its setup and start a fresh burst.
                                    isProfileEnabled = false;
                                    // Realtime mode needs neither the timer nor a scheduled
                                    // wake-up, so both are dropped around the provider start.
                                    ResetTimer(Timeout.InfiniteTimeSpan);
                                    realtimeBackgroundExecutionSubscription = _settings.BackgroundService.EnableBackgroundExecution();
                                    await StartAsync(asyncOptions);
                                    await CancelProfileScheduleAsync();
                                }
                            }
                            else if (internalState.IsProfileEnabled)
                            {
                                if (!isProfileEnabled)
                                {
                                    Tracer.For(this).Verbose("Enabled periodic profile locations.");
                                    isProfileEnabled = true;
                                    isRealtimeEnabled = false;
                                    realtimeBackgroundExecutionSubscription?.Dispose();
                                    realtimeBackgroundExecutionSubscription = null;

                                    // Forces the period check below to start a burst on this same
                                    // pass.
                                    lastPeriodStart = DateTimeOffset.MinValue;
                                }

                                var now = Time.UtcNow;
                                // Uses the applied Period, not ProfilePeriod, so a motion change
                                // alters a running wait only through the branch further down. For
                                // example, Period 15 minutes, last start 10:00 and now 10:20 give
                                // minus 5 minutes, so a new burst starts; with lastPeriodStart at
                                // MinValue the result is far negative.
                                var remainingPeriod = (lastPeriodStart + internalState.Period) - now;

                                if (remainingPeriod < TimeSpan.Zero)
                                {
                                    Tracer.For(this).Verbose("Periodic location period lapsed.");
                                    lastPeriodStart = now;
                                    // Sets two deadlines: the extension branch can push the first
                                    // one out, but not the second, so the max timeout caps each
                                    // burst. For example, with initial 30 s, next 20 s and max 90
                                    // s, a weak location at 25 s moves the first deadline to 45 s,
                                    // yet the burst still ends by 90 s.
                                    lastPeriodicLocationTimeoutCheck = now + _settings.DesiredSuitablePeriodicLocationAccuracyTimeoutInitial;
                                    lastSuitableLocationTimeoutCheck = now + _settings.DesiredSuitablePeriodicLocationAccuracyTimeoutMax;
                                    // Only suitable locations newer than this burst's start can
                                    // extend its deadline.
                                    lastSuitableLocationTimestamp = now;
                                    isPeriodicTimeout = false;
                                    // Clears the previous burst's location so it cannot end this
                                    // burst as accurate enough; this state change sets the event,
                                    // so another pass follows right away.
                                    SetInternalState(x => x.OnSuitableLocation(null));

                                    await StartAsync(asyncOptions);
                                    // Brings the loop back at the initial deadline even if no
                                    // location arrives.
                                    ResetTimer(_settings.DesiredSuitablePeriodicLocationAccuracyTimeoutInitial);

                                    // Held for the length of the burst and released when the burst
                                    // ends.
                                    profileBackgroundExecutionSubscription ??=
                                        _settings.BackgroundService.EnableBackgroundExecution();
                                }
                                else if (lastPeriodicLocationTimeoutCheck < now || lastSuitableLocationTimeoutCheck < now)
                                {
                                    // One of the two deadlines has passed, so the burst ends
                                    // without an accurate location.
                                    Tracer.For(this).Verbose("Periodic location timeout lapsed.");

                                    // MaxValue disables the deadline checks and the extension test
                                    // until the next burst. isPeriodicTimeout also blocks the
                                    // accuracy branches, so the stored location cannot end the
                                    // finished burst again.
                                    lastPeriodicLocationTimeoutCheck = DateTimeOffset.MaxValue;
                                    lastSuitableLocationTimeoutCheck = DateTimeOffset.MaxValue;
                                    lastSuitableLocationTimestamp = DateTimeOffset.MaxValue;
                                    isPeriodicTimeout = true;

                                    await StopAsync(asyncOptions);

                                    // Applies the current motion-based period now that the burst
                                    // is over, so the next wait uses it.
                                    if (internalState.Period != internalState.ProfilePeriod)
                                    {
                                        SetInternalState(x => x.OnPeriodChanged(internalState.ProfilePeriod));
                                    }

                                    // Schedules the next wake-up through the background service;
                                    // its callback goes through ApplySubscription, which starts
                                    // the next burst. The timer is set to the same period, so a
                                    // tick also reaches the period check.
                                    await SchedulePeriodAsync(internalState.ProfilePeriod);
                                    ResetTimer(internalState.ProfilePeriod);

                                    // Background execution is released between bursts.
                                    profileBackgroundExecutionSubscription?.Dispose();
                                    profileBackgroundExecutionSubscription = null;
                                }
                                else if (!isPeriodicTimeout &&
                                         internalState.LastSuitableLocation?.Timestamp >=
                                         now - _settings.MaxPeriodicLocationAge &&
                                         internalState.LastSuitableLocation.HorizontalAccuracy <=
                                         _settings.DesiredSuitablePeriodicLocationAccuracy)
                                {
                                    // Ends the burst early when the last suitable location is both
                                    // fresh and accurate. For example, with desired accuracy 50 m
                                    // and max age 60 s, a location 10 s old with 20 m accuracy
                                    // passes. A null LastSuitableLocation makes the lifted
                                    // comparisons false.
                                    Tracer.For(this).Verbose(
                                        "Suitable periodic location under desired accuracy received.");
                                    lastPeriodicLocationTimeoutCheck = DateTimeOffset.MaxValue;
                                    lastSuitableLocationTimeoutCheck = DateTimeOffset.MaxValue;
                                    lastSuitableLocationTimestamp = DateTimeOffset.MaxValue;
                                    isPeriodicTimeout = true;

                                    await StopAsync(asyncOptions);

                                    if (internalState.Period != internalState.ProfilePeriod)
                                    {
                                        SetInternalState(x => x.OnPeriodChanged(internalState.ProfilePeriod));
                                    }

                                    await SchedulePeriodAsync(internalState.ProfilePeriod);
                                    ResetTimer(internalState.ProfilePeriod);

                                    profileBackgroundExecutionSubscription?.Dispose();
                                    profileBackgroundExecutionSubscription = null;
                                }
                                else if (!isPeriodicTimeout &&
                                         internalState.LastSuitableLocation is object &&
                                         internalState.LastSuitableLocation.Timestamp > lastSuitableLocationTimestamp)
                                {
                                    // A newer suitable location that is not accurate enough pushes
                                    // the first deadline out by the next timeout. Moving the
                                    // timestamp marker lets each location extend the deadline only
                                    // once.
                                    Tracer.For(this).Verbose(
                                        "Suitable periodic location above desired accuracy received, extending timeout.");
                                    lastPeriodicLocationTimeoutCheck = now + _settings.DesiredSuitablePeriodicLocationAccuracyTimeoutNext;
                                    lastSuitableLocationTimestamp = internalState.LastSuitableLocation.Timestamp;

                                    if (internalState.Period != internalState.ProfilePeriod)
                                    {
                                        SetInternalState(x => x.OnPeriodChanged(internalState.ProfilePeriod));
                                    }

                                    // Moves the timer to the new deadline.
                                    ResetTimer(_settings.DesiredSuitablePeriodicLocationAccuracyTimeoutNext);

                                    profileBackgroundExecutionSubscription ??=
                                        _settings.BackgroundService.EnableBackgroundExecution();
                                }
                                else if (internalState.ProfilePeriod < internalState.Period)
                                {
                                    // When motion lowers the profile period, the shorter period is
                                    // applied and rescheduled at once. A longer one is applied
                                    // only when a burst ends; for example, going from stationary
                                    // at 30 minutes to driving at 5 minutes reschedules right
                                    // away.
                                    Tracer.For(this)
                                        .Verbose("Periodic update period changed to a lower value.");
                                    SetInternalState(x => x.OnPeriodChanged(internalState.ProfilePeriod));

                                    await SchedulePeriodAsync(internalState.ProfilePeriod);
                                    ResetTimer(internalState.ProfilePeriod);
                                }
                            }
                            else if (isProfileEnabled || isRealtimeEnabled)
                            {
                                // Runs only on the move to disabled, thanks to the flags. It stops
                                // providers and releases every schedule, timer setting and handle
                                // the loop holds.
                                Tracer.For(this).Verbose("Disabling locations.");
                                isProfileEnabled = false;
                                isRealtimeEnabled = false;
                                await StopAsync(asyncOptions);
                                await CancelProfileScheduleAsync();
                                ResetTimer(Timeout.InfiniteTimeSpan);
                                realtimeBackgroundExecutionSubscription?.Dispose();
                                realtimeBackgroundExecutionSubscription = null;
                                profileBackgroundExecutionSubscription?.Dispose();
                                profileBackgroundExecutionSubscription = null;
                                activityMonitoringSubscription?.Dispose();
                                activityMonitoringSubscription = null;
                            }
                        }

                        // Sleeps until a state change, a timer tick or a background wake-up sets
                        // the event.
                        await _checkStateEvent;
                    }
                }
                finally
                {
                    // Runs when the loop ends, including through cancellation, so the schedule is
                    // cancelled and the local handles are released.
                    await CancelProfileScheduleAsync();

                    realtimeBackgroundExecutionSubscription?.Dispose();
                    profileBackgroundExecutionSubscription?.Dispose();
                    activityMonitoringSubscription?.Dispose();
                    activeProfileBatteryStatisticsSubscription?.Dispose();
                }
            }
        }

        /// <summary>
        /// Consumers get the combined, delayed stream rather than the individual providers.
        /// </summary>
        public IGeoLocationProvider Provider => _combinedGeoLocationProvider;

        /// <summary>
        /// Reflects whether the loop last started or stopped the providers.
        /// </summary>
        public bool IsStarted
        {
            get => Get(ref _isStarted);
            private set => Set(ref _isStarted, value);
        }

        /// <summary>
        /// Reference-counted: only the first caller turns periodic mode on and activates the
        /// battery context. Each returned handle, when disposed, calls DisableProfile; the count
        /// changes through the dispatcher, like every state change.
        /// </summary>
        public IDisposable EnableProfile()
        {
            return Dispatcher.Invoke(() =>
            {
                if (++_enablePeriodUpdatesCount == 1)
                {
                    SetInternalState(x => x.OnProfileEnabled());

                    _profileBatteryStatisticsSubscription =
                        _settings.BatteryStatisticsService.ActivateContext("LocationService.Profile");
                }

                return SolteLio.Disposable.WithFinalizer(SolteLio.Disposable.Delegate(DisableProfile));
            });
        }

        /// <summary>
        /// The same counting as EnableProfile, for realtime mode, which takes priority over the
        /// profile both in ActiveProfile and in the loop.
        /// </summary>
        public IDisposable EnableRealtime()
        {
            return Dispatcher.Invoke(() =>
            {
                if (++_enableRealtimeUpdatesCount == 1)
                {
                    SetInternalState(x => x.OnRealtimeEnabled());

                    _realtimeBatteryStatisticsSubscription =
                        _settings.BatteryStatisticsService.ActivateContext("LocationService.Realtime");
                }

                return SolteLio.Disposable.WithFinalizer(SolteLio.Disposable.Delegate(DisableRealtime));
            });
        }

        /// <summary>
        /// Undoes one EnableProfile. When the count returns to zero, periodic mode is turned off
        /// and the battery context from the first enable is disposed.
        /// </summary>
        private void DisableProfile()
        {
            Dispatcher.Invoke(() =>
            {
                if (--_enablePeriodUpdatesCount == 0)
                {
                    SetInternalState(x => x.OnProfileDisabled());

                    _profileBatteryStatisticsSubscription!.Dispose();
                }
            });
        }

        private void DisableRealtime()
        {
            Dispatcher.Invoke(() =>
            {
                if (--_enableRealtimeUpdatesCount == 0)
                {
                    SetInternalState(x => x.OnRealtimeDisabled());

                    _realtimeBatteryStatisticsSubscription!.Dispose();
                }
            });
        }

        private InternalState GetInternalState()
        {
            return _internalState;
        }

        /// <summary>
        /// Logs only when one of the listed fields differs, so OnCheckState and location updates
        /// wake the loop without a log line. While any mode is on, it takes a background-execution
        /// handle, if none is pending, for the next pass to take over; the event is set in every
        /// case.
        /// </summary>
        private void OnInternalStateChanged(InternalState oldValue, InternalState newValue)
        {
            if (oldValue.IsProfileEnabled != newValue.IsProfileEnabled ||
                oldValue.IsRealtimeEnabled != newValue.IsRealtimeEnabled ||
                oldValue.Profile != newValue.Profile ||
                oldValue.ActiveProfile != newValue.ActiveProfile ||
                oldValue.Motion != newValue.Motion ||
                oldValue.Period != newValue.Period ||
                oldValue.ProfilePeriod != newValue.ProfilePeriod ||
                oldValue.IsPluggedIn != newValue.IsPluggedIn ||
                oldValue.BatteryPercent != newValue.BatteryPercent ||
                oldValue.IsPowerSavingMode != newValue.IsPowerSavingMode ||
                oldValue.HasActivityMonitoringPermission != newValue.HasActivityMonitoringPermission)
            {
                Tracer.For(this)
                    .Verbose($"LocationService State changed: [{oldValue}] to [{newValue}].");
            }

            if (newValue.IsProfileEnabled || newValue.IsRealtimeEnabled)
            {
                if (_checkStateBackgroundExecutionSubscription is null)
                {
                    _checkStateBackgroundExecutionSubscription = _settings.BackgroundService.EnableBackgroundExecution();
                }
            }

            _checkStateEvent.Set();
        }

        /// <summary>
        /// Forces a loop pass without changing state: OnCheckState returns the same instance, yet
        /// OnInternalStateChanged still sets the event. The timer calls this.
        /// </summary>
        public void CheckState()
        {
            SetInternalState(x => x.OnCheckState());
        }

        /// <summary>
        /// Compares the new location with the stored suitable one and keeps the new one only if the
        /// filter accepts it. Storing it wakes the loop, which then judges its age and accuracy.
        /// </summary>
        private void OnLocationChanged(GeoLocation location)
        {
            var state = GetInternalState();

            if (SuitableLocationFilter.WithTracing("Suitable: Last -> New").Accept(state.LastSuitableLocation, location))
            {
                SetInternalState(x => x.OnSuitableLocation(location));
            }
        }

        /// <summary>
        /// Turns realtime on for the requested duration; for example, a 60 s duration raises
        /// LocationRefreshRequested after 5 s and releases realtime after 60 s in total. Duration
        /// must be present, since Value throws on an empty nullable.
        /// </summary>
        private async void OnSafeZoneLocationProfile(XSafeZoneLocationProfile value)
        {
            var duration = value.Duration!.Value;

            using (EnableRealtime())
            {
                await TaskEx.Delay(TimeSpan.FromSeconds(5));

                _settings.EventBrokerService.EventBroker.Raise<LocationRefreshRequested>();

                await TaskEx.Delay(duration - TimeSpan.FromSeconds(5));
            }
        }

        /// <summary>
        /// The only writer of _internalState: the change function builds a new snapshot from the
        /// current one, and the notification follows the swap, so the woken loop reads the new
        /// value.
        /// </summary>
        private void SetInternalState(Func<InternalState, InternalState> change)
        {
            Dispatcher.Invoke(() =>
            {
                var oldValue = _internalState;
                var newValue = change(oldValue);

                _internalState = newValue;

                OnInternalStateChanged(oldValue, newValue);
            });
        }

        private async Task StartAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            // Set before the providers start, so observers see the started state while the start
            // is still being awaited.
            IsStarted = true;

            await _combinedGeoLocationProvider.StartAsync(asyncOptions);

            // Activated once while providers are running; StopAsync disposes it.
            if (_providersStartedBatteryStatisticsSubscription is null)
            {
                _providersStartedBatteryStatisticsSubscription = _settings.BatteryStatisticsService.ActivateContext("LocationService.ProvidersStarted");
            }
        }

        private async Task StopAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            IsStarted = false;

            await _combinedGeoLocationProvider.StopAsync(asyncOptions);

            _providersStartedBatteryStatisticsSubscription?.Dispose();
            _providersStartedBatteryStatisticsSubscription = null;
        }

        /// <summary>
        /// A snapshot of everything the loop decides on. Each On method clones the instance and
        /// changes one field, so a reference the loop holds never changes under it. ActiveProfile,
        /// ProfilePeriod and ProfileSettings are computed from the fields on every read.
        /// </summary>
        private class InternalState
        {
            /// <summary>
            /// Battery bounds used only for the Default profile: at or below 30 percent it drops to
            /// Low, and at or above 70 percent while plugged in it rises to High.
            /// </summary>
            private const int HighBatteryThreshold = 70;
            private const int LowBatteryThreshold = 30;
            private readonly LocationProfileSettings _defaultProfileSettings;
            private readonly LocationProfileSettings _highProfileSettings;
            private readonly LocationProfileSettings _lowProfileSettings;
            private readonly LocationProfileSettings _realtimeProfileSettings;

            public InternalState(LocationProfileSettings defaultProfileSettings,
                LocationProfileSettings lowProfileSettings,
                LocationProfileSettings highProfileSettings, LocationProfileSettings realtimeProfileSettings)
            {
                _defaultProfileSettings = defaultProfileSettings;
                _lowProfileSettings = lowProfileSettings;
                _highProfileSettings = highProfileSettings;
                _realtimeProfileSettings = realtimeProfileSettings;
                // Property initializers have already run, so Motion is Unknown here; the starting
                // Period is therefore the DefaultUpdatePeriod of whichever settings
                // ProfileSettings selects.
                Period = ProfilePeriod;
            }

            public Motion Motion { get; private set; } = new Motion(MotionActivity.Unknown, MotionConfidence.Unspecified);

            /// <summary>
            /// Realtime overrides everything; otherwise only the Default profile adapts. For
            /// example, Default with permission, no power saving, 80 percent and plugged in gives
            /// High, while 25 percent gives Low. An unknown battery percent matches neither
            /// threshold, because lifted comparisons with null are false, and an unknown
            /// power-saving flag counts as off.
            /// </summary>
            public LocationProfile ActiveProfile
            {
                get
                {
                    if (IsRealtimeEnabled)
                    {
                        return LocationProfile.Realtime;
                    }

                    if (Profile == LocationProfile.Default)
                    {
                        if (!HasActivityMonitoringPermission)
                        {
                            return LocationProfile.Low;
                        }

                        if (IsPowerSavingMode == true)
                        {
                            return LocationProfile.Low;
                        }

                        if (BatteryPercent <= LowBatteryThreshold)
                        {
                            return LocationProfile.Low;
                        }

                        if (IsPluggedIn == true && BatteryPercent >= HighBatteryThreshold)
                        {
                            return LocationProfile.High;
                        }
                    }

                    return Profile;
                }
            }

            /// <summary>
            /// Truncated from the power service's double, so 69.9 becomes 69.
            /// </summary>
            public int? BatteryPercent { get; private set; }

            public bool? IsPluggedIn { get; private set; }

            public bool? IsPowerSavingMode { get; private set; }

            public bool IsProfileEnabled { get; private set; }

            public bool IsRealtimeEnabled { get; private set; }

            public GeoLocation? LastSuitableLocation { get; private set; }

            public bool HasActivityMonitoringPermission { get; private set; }

            public TimeSpan Period { get; private set; }

            public LocationProfile Profile { get; private set; }

            /// <summary>
            /// Maps the current motion activity to an update period of the active profile's
            /// settings; Unknown and any activity not listed use the default period.
            /// </summary>
            public TimeSpan ProfilePeriod
            {
                get
                {
                    switch (Motion.Activity)
                    {
                        case MotionActivity.Automotive:
                        {
                            return ProfileSettings.AutomotiveUpdatePeriod;
                        }
                        case MotionActivity.Cycling:
                        {
                            return ProfileSettings.CyclingUpdatePeriod;
                        }
                        case MotionActivity.Running:
                        {
                            return ProfileSettings.RunningUpdatePeriod;
                        }
                        case MotionActivity.Walking:
                        {
                            return ProfileSettings.WalkingUpdatePeriod;
                        }
                        case MotionActivity.Stationary:
                        {
                            return ProfileSettings.StationaryUpdatePeriod;
                        }
                        default:
                        {
                            return ProfileSettings.DefaultUpdatePeriod;
                        }
                    }
                }
            }

            /// <summary>
            /// Realtime, High and Low map to their own settings; any other profile uses the default
            /// settings.
            /// </summary>
            private LocationProfileSettings ProfileSettings
            {
                get
                {
                    switch (ActiveProfile)
                    {
                        case LocationProfile.Realtime:
                        {
                            return _realtimeProfileSettings;
                        }
                        case LocationProfile.High:
                        {
                            return _highProfileSettings;
                        }
                        case LocationProfile.Low:
                        {
                            return _lowProfileSettings;
                        }
                        default:
                        {
                            return _defaultProfileSettings;
                        }
                    }
                }
            }

            /// <summary>
            /// MemberwiseClone copies every field shallowly, so the settings objects and the
            /// location are shared between snapshots; the init action edits only the copy.
            /// </summary>
            private InternalState Clone(Action<InternalState> init)
            {
                var x = (InternalState) MemberwiseClone();
                init(x);
                return x;
            }

            public InternalState OnBatteryPercentChanged(double? value)
            {
                return Clone(x => x.BatteryPercent = (int?) value);
            }

            public InternalState OnIsPluggedInChanged(bool? value)
            {
                return Clone(x => x.IsPluggedIn = value);
            }

            public InternalState OnIsPowerSavingModeChanged(bool? value)
            {
                return Clone(x => x.IsPowerSavingMode = value);
            }

            public InternalState OnActivityMonitoringPermissionChanged(bool value)
            {
                return Clone(x => x.HasActivityMonitoringPermission = value);
            }

            public InternalState OnMotionChanged(Motion value)
            {
                return Clone(x => x.Motion = value);
            }

            public InternalState OnPeriodChanged(TimeSpan value)
            {
                return Clone(x => x.Period = value);
            }

            public InternalState OnProfileChanged(LocationProfile value)
            {
                return Clone(x => x.Profile = value);
            }

            public InternalState OnProfileDisabled()
            {
                return Clone(x => x.IsProfileEnabled = false);
            }

            public InternalState OnProfileEnabled()
            {
                return Clone(x => x.IsProfileEnabled = true);
            }

            public InternalState OnRealtimeDisabled()
            {
                return Clone(x => x.IsRealtimeEnabled = false);
            }

            public InternalState OnRealtimeEnabled()
            {
                return Clone(x => x.IsRealtimeEnabled = true);
            }

            public InternalState OnSuitableLocation(GeoLocation? value)
            {
                return Clone(x => x.LastSuitableLocation = value);
            }

            /// <summary>
            /// Returns the same instance; see CheckState.
            /// </summary>
            public InternalState OnCheckState()
            {
                return this;
            }

            public override string ToString()
            {
                return Culture.Invariant($"IsRealtimeEnabled: {IsRealtimeEnabled}, IsPeriodicEnabled: {IsProfileEnabled}, Profile: {Profile}, ActiveProfile: {ActiveProfile}, HasActivityMonitoringPermission: {HasActivityMonitoringPermission}, MotionActivity: {Motion.Activity}, MotionConfidence: {Motion.Confidence}, Period: {Period}, ProfilePeriod: {ProfilePeriod}, IsPluggedIn: {IsPluggedIn}, BatteryPercent: {BatteryPercent}, IsPowerSavingMode: {IsPowerSavingMode}");
            }
        }

        /// <summary>
        /// Combines several providers into one stream. After each start it buffers locations until
        /// every available provider has reported one or five seconds pass, then publishes the best
        /// buffered location once. Later locations go straight through to its own subscribers and
        /// to the owning service.
        /// </summary>
        [CancelAsync]
        private class DelayedCombinedGeoLocationProvider : GeoLocationProvider,
            IControllableGeoLocationProvider
        {
            private static readonly IGeoLocationFilter BestLocationFilter = GeoLocationFilter.Default;
            private static readonly TimeSpan AllProvidersDelay = TimeSpan.FromSeconds(5);

            /// <summary>
            /// Holds the latest accepted location, keyed by the location's provider field; the
            /// readiness check compares these keys with provider names.
            /// </summary>
            private readonly Dictionary<string?, GeoLocation> _locations =
                new Dictionary<string?, GeoLocation>();

            private readonly Queue<GeoLocation> _delayedLocations = new Queue<GeoLocation>();
            private readonly LocationService _service;
            /// <summary>
            /// Holds at most one pending five-second dispatch per start; it is cleared on start so
            /// each new start gets its own.
            /// </summary>
            private readonly InterlockedTask _delayedDispatchTask = new InterlockedTask();
            private readonly InterlockedFlag _started = new InterlockedFlag();

            private IControllableGeoLocationProvider[] _providers = Array.Empty<IControllableGeoLocationProvider>();
            /// <summary>
            /// False while buffering after a start; once true, locations are no longer buffered.
            /// </summary>
            private bool _bestDelayedLocationDispatched;
            /// <summary>
            /// Identifies the current start, so a delayed dispatch left over from an earlier start
            /// can tell it no longer applies.
            /// </summary>
            private DateTimeOffset _lastStarted;

            public DelayedCombinedGeoLocationProvider(LocationService service)
            {
                _service = service;
            }

            /// <summary>
            /// Subscribes to each provider's LocationChanged, observed on the main thread, with the
            /// subscriptions owned by Disposable; the service loop calls this once.
            /// </summary>
            public void SetProviders(IControllableGeoLocationProvider[] providers)
            {
                _providers = providers;

                foreach (var provider in providers)
                {
                    Disposable.Add(provider.LocationChanged.OnMain().Subscribe(OnLocationChanged));
                }
            }

            public string Name => "delayed-combined";

            public bool IsAvailable => _providers.Any(x => x.IsAvailable);

            /// <summary>
            /// Null while stopped; otherwise the best current location among the providers, as
            /// judged by the best-location filter.
            /// </summary>
            public override GeoLocation? Current
            {
                get
                {
                    if (!_started)
                    {
                        return null;
                    }

                    GeoLocation? bestLocation = null;

                    foreach (var provider in _providers)
                    {
                        var curLocation = provider.Current;

                        if (BestLocationFilter.Accept(bestLocation, curLocation))
                        {
                            bestLocation = curLocation;
                        }
                    }

                    return bestLocation;
                }
            }

            /// <summary>
            /// Only the call that sets the started flag resets the buffers and starts the
            /// providers, so repeated calls do nothing. A provider that fails to start is logged
            /// and skipped, and the rest still start.
            /// </summary>
            public async Task StartAsync([CancelAsync] AsyncOptions asyncOptions)
            {
                asyncOptions.ThrowIfCancellationRequested();

                if (_started.TrySet())
                {
                    _lastStarted = Time.UtcNow;

                    _locations.Clear();
                    _delayedDispatchTask.Clear();
                    _delayedLocations.Clear();
                    _bestDelayedLocationDispatched = false;

                    var allProviders = _providers;

                    for (var i = 0; i < allProviders.Length; i++)
                    {
                        var provider = allProviders[i];

                        try
                        {
                            await provider.StartAsync(asyncOptions);
                            Tracer.For(this).Verbose($"Started location provider '{provider.Name}'.");
                        }
                        catch (Exception ex)
                        {
                            Tracer.For(this).With(ex)
                                .Error($"Failed to start location provider '{provider.Name}'.");
                        }
                    }
                }
            }

            /// <summary>
            /// Mirrors StartAsync: only the call that clears the flag stops the providers, and each
            /// failure is logged while the rest still stop. The buffers are left for the next start
            /// to clear.
            /// </summary>
            public async Task StopAsync([CancelAsync] AsyncOptions asyncOptions)
            {
                asyncOptions.ThrowIfCancellationRequested();

                if (_started.TryReset())
                {
                    var allProviders = _providers;

                    for (var i = 0; i < allProviders.Length; i++)
                    {
                        var provider = allProviders[i];

                        try
                        {
                            await provider.StopAsync(asyncOptions);

                            Tracer.For(this).Verbose($"Stopped location provider '{provider.Name}'.");
                        }
                        catch (Exception ex)
                        {
                            Tracer.For(this).With(ex)
                                .Error($"Failed to stop location provider '{provider.Name}'.");
                        }
                    }
                }
            }

            /// <summary>
            /// For example, the provider starts at T and is stopped and restarted at T plus 3 s.
            /// The delay from T ends at T plus 5 s, finds a different _lastStarted and does
            /// nothing.
            /// </summary>
            private async Task DispatchBestDelayedLocationAsync(DateTimeOffset lastStarted)
            {
                await TaskEx.Delay(AllProvidersDelay);

                if (_started && _lastStarted == lastStarted)
                {
                    DispatchBestDelayedLocation();
                }
            }

            /// <summary>
            /// Publishes at most once per start, picking the best buffered location with the
            /// filter. An empty buffer, or one where no location is accepted, publishes nothing but
            /// still ends buffering.
            /// </summary>
            private void DispatchBestDelayedLocation()
            {
                if (_bestDelayedLocationDispatched)
                {
                    return;
                }

                GeoLocation? bestLocation = null;

                foreach (var location in _delayedLocations)
                {
                    if (BestLocationFilter.WithTracing("Delayed: Best -> New").Accept(bestLocation, location))
                    {
                        bestLocation = location;
                    }
                }

                if (bestLocation != null)
                {
                    base.OnLocationChanged(bestLocation);
                    _service.OnLocationChanged(bestLocation);
                }

                _bestDelayedLocationDispatched = true;
            }

            /// <summary>
            /// Locations are ignored while stopped. The filter first checks the location on its
            /// own, and an accepted location marks its provider as having reported.
            /// </summary>
            protected override void OnLocationChanged([NotNull] GeoLocation value)
            {
                if (!_started)
                {
                    return;
                }

                if (BestLocationFilter.WithTracing("Available: Any").Accept((GeoLocation?) null!, value))
                {
                    _locations[value.Provider] = value;
                }

                // Ready once buffering is over or every available provider has an accepted
                // location; unavailable providers are not waited for. The location that completes
                // the set joins the buffer before the best one is chosen.
                if (_bestDelayedLocationDispatched ||
                    _providers.All(x => !x.IsAvailable || _locations.ContainsKey(x.Name)))
                {
                    if (!_bestDelayedLocationDispatched)
                    {
                        _delayedLocations.Enqueue(value);
                        DispatchBestDelayedLocation();
                    }
                    else
                    {
                        base.OnLocationChanged(value);
                        _service.OnLocationChanged(value);
                    }
                }
                else
                {
                    // Otherwise the location is buffered and the five-second delayed dispatch
                    // starts, once per start.
                    _delayedLocations.Enqueue(value);
                    _delayedDispatchTask.GetOrSet(() => DispatchBestDelayedLocationAsync(_lastStarted));
                }
            }
        }
    }
}
