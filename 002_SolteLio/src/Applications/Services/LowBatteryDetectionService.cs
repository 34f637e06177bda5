/*
 * Watches battery percentage, check-in state and feature settings, and turns them into a
 * low-battery notification or an escalated alert. Every change event funnels into CheckState.
 * Under a lock, it rebuilds the immutable state record through the static OnConfigurationChanged
 * and OnBatteryChanged reducers, then hands the result to ApplyState, the only step with side
 * effects. ApplyState clears the pending flags it acted on, so one crossing yields at most one
 * action. Within these transitions, CanRaiseAlert latches false after an alert and becomes true
 * again only when a reported level is above the alert threshold.
 */
using System;
using SolteLio.Collections.Generic;
using SolteLio.ComponentModel;
using SolteLio.Diagnostics;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services;

/// <summary>
/// Immutable snapshot passed between the reducers: ShouldNotify and ShouldRaiseAlert are pending
/// actions for ApplyState, and CanRaiseAlert is the latch that suppresses repeat alerts.
/// </summary>
[CancelAsync]
public record LowBatteryDetectionServiceState(bool IsEnabled, int? LastBatteryLevel, int? NotifyBatteryLevelThreshold, bool ShouldNotify, int? AlertBatteryLevelThreshold, bool CanRaiseAlert, bool ShouldRaiseAlert);

[CancelAsync]
public class LowBatteryDetectionService : Service
{
    #region Private Fields

    public const int DefaultRelativeNotifyThreshold = 5;
    public const int MinRelativeNotifyThreshold = 1;

    private readonly ILowBatteryDetectionFeatureService _featureService;
    private readonly ILowBatteryNotificationService _notificationService;
    private readonly IPowerService _powerService;
    private readonly ICheckInService _checkInService;
    private readonly IAlertSettingsService _alertSettingsService;
    private readonly IAlertService _alertService;

    /// <summary>
    /// Guards _state so that overlapping change callbacks cannot interleave the read, reduce and
    /// write of the state.
    /// </summary>
    private readonly object _syncRoot;
    /// <summary>
    /// Starts disabled with no thresholds and no level, with CanRaiseAlert true so the first
    /// crossing of the alert threshold can alert.
    /// </summary>
    private LowBatteryDetectionServiceState _state = new(false, null, null, false, null, true, false);

    #endregion

    #region Public Static Methods

    /// <summary>
    /// Performs the action the reducers flagged, with an alert taking priority over a notification,
    /// and returns the state with those flags cleared. When an alert is already active the action
    /// is skipped, but the flags are still cleared, so the same crossing is not retried on the next
    /// event.
    /// </summary>
    public static LowBatteryDetectionServiceState ApplyState([NotNull] LowBatteryDetectionServiceState state, [NotNull] IAlertSettingsService alertSettingsService, [NotNull] IAlertService alertService, [NotNull] ICheckInService checkInService, [NotNull] ILowBatteryNotificationService notificationService)
    {
        if (state.ShouldRaiseAlert)
        {
            if (alertService.State != AlertServiceState.Inactive)
            {
                Tracer.For<LowBatteryDetectionService>().Verbose("Low battery detected below the alert threshold but an alert is already active, skipping.");
            } else
            {
                Tracer.For<LowBatteryDetectionService>().Verbose("Low battery detected below the alert threshold, raising an alert.");
                var alertSettings = alertSettingsService.CreateForEscalatedCheckIn(default, "low-battery", checkInService.UserNote);
                alertService.AlertSettings = alertSettings;
                alertService.Activate();
            }
            // CanRaiseAlert also goes false here, so further drops below the alert threshold stay
            // silent until a reading rises above it.
            return state with
            {
                ShouldNotify = false,
                ShouldRaiseAlert = false,
                CanRaiseAlert = false
            };
        } else if (state.ShouldNotify)
        {
            if (alertService.State != AlertServiceState.Inactive)
            {
                Tracer.For<LowBatteryDetectionService>().Verbose("Low battery detected below the notify threshold but an alert is already active, skipping.");
            } else
            {
                Tracer.For<LowBatteryDetectionService>().Verbose("Low battery detected below the notify threshold, notifying the user.");
                // Both values are non-null when ShouldNotify came from the notify band of
                // OnBatteryChanged with thresholds set by OnConfigurationChanged. That band stores
                // a non-null current level and needs a non-null notify threshold, which exists
                // only alongside an alert threshold.
                notificationService.NotifyBatteryLow(state.LastBatteryLevel!.Value, state.AlertBatteryLevelThreshold!.Value);
            }
            return state with
            {
                ShouldNotify = false
            };
        } else
        {
            return state;
        }
    }

    /// <summary>
    /// Pure reducer that judges a new reading against the last reading and the two thresholds. Only
    /// a reading below the previous level, or the first reading after none, can set a pending
    /// action. Comparisons with a null int? are false, so a first reading with no previous level
    /// skips the rising branch and is judged against the thresholds, and null thresholds never
    /// match.
    /// </summary>
    public static LowBatteryDetectionServiceState OnBatteryChanged([NotNull] LowBatteryDetectionServiceState state, int? currentBatteryLevel)
    {
        // CanRaiseAlert resets to true when a new battery level is reported above the alert threshold
        // Otherwise it keeps its previous value
        var canRaiseAlert = state.CanRaiseAlert || currentBatteryLevel > state.AlertBatteryLevelThreshold;

        if (!state.IsEnabled)
        {
            // Null out the last battery level, ensure a notification and alert are not pending
            return state with
            {
                LastBatteryLevel = null,
                ShouldNotify = false,
                CanRaiseAlert = canRaiseAlert,
                ShouldRaiseAlert = false
            };
        } else if (currentBatteryLevel == null)
        {
            // Updated battery level, ensure a notification and alert are not pending
            return state with
            {
                ShouldNotify = false,
                CanRaiseAlert = canRaiseAlert,
                ShouldRaiseAlert = false
            };
        } else if (currentBatteryLevel >= state.LastBatteryLevel)
        {
            // Battery level went up, ensure a notification and alert are not pending, and update the last battery level
            return state with
            {
                LastBatteryLevel = currentBatteryLevel,
                ShouldNotify = false,
                CanRaiseAlert = canRaiseAlert,
                ShouldRaiseAlert = false
            };
        } else if (currentBatteryLevel <= state.AlertBatteryLevelThreshold)
        {
            // Example with alert threshold 20: a drop from 22 to 19 while CanRaiseAlert is true
            // raises an alert, and a later drop to 18 lands here with the latch false and only
            // records the level.
            if (!state.CanRaiseAlert)
            {
                // Updated battery level, ensure a notification and alert are not pending
                return state with
                {
                    LastBatteryLevel = currentBatteryLevel,
                    ShouldNotify = false,
                    ShouldRaiseAlert = false
                };
            } else
            {
                // Crossed the alert threshold boundary, updated battery level
                // Should raise an alert, and disallow subsequent alerts until the reset threshold is breached
                return state with
                {
                    LastBatteryLevel = currentBatteryLevel,
                    ShouldNotify = false,
                    CanRaiseAlert = false,
                    ShouldRaiseAlert = true
                };
            }
        } else if (currentBatteryLevel <= state.NotifyBatteryLevelThreshold)
        {
            // Example with notify threshold 25 and alert threshold 20: a drop from 27 to 24 sets
            // ShouldNotify, and each further drop inside the band, such as to 23, sets it again
            // while the latch is true.
            if (!state.CanRaiseAlert)
            {
                // Updated battery level, ensure a notification and alert are not pending
                return state with
                {
                    LastBatteryLevel = currentBatteryLevel,
                    ShouldNotify = false,
                    ShouldRaiseAlert = false
                };
            } else
            {
                // Crossed the notify threshold boundry, updated battery level, ensure an alert is not pending
                // Should notify the user, and allow subsequent alerts if the battery continues to slide
                return state with
                {
                    LastBatteryLevel = currentBatteryLevel,
                    ShouldNotify = true,
                    CanRaiseAlert = canRaiseAlert,
                    ShouldRaiseAlert = false
                };
            }
        } else
        {
            // Between the notify threshold and reset thresholds, updated battery level, ensure a notification and alert are not pending
            return state with
            {
                LastBatteryLevel = currentBatteryLevel,
                ShouldNotify = false,
                CanRaiseAlert = canRaiseAlert,
                ShouldRaiseAlert = false
            };
        }
    }

    /// <summary>
    /// Pure reducer that normalizes configuration, then re-runs OnBatteryChanged so that threshold
    /// or enablement changes take effect immediately against the current level.
    /// </summary>
    public static LowBatteryDetectionServiceState OnConfigurationChanged([NotNull] LowBatteryDetectionServiceState state, int? batteryLevel, SafeZoneCheckInState checkInState, bool isEnabled, int? alertThreshold, int? notifyThreshold)
    {
        // The alert threshold goes through BoundOrNull with bounds 1 and 99, and the notify
        // threshold is bounded from one above it up to 100.
        var nextAlertThreshold = alertThreshold.BoundOrNull(1, 99);
        // With no alert threshold there is no notify threshold either. With an alert threshold but
        // no notify threshold, the default offset is added: for example, 20 gives 20 + 5 = 25
        // before the Min(100) cap.
        var nextNotifyThreshold = nextAlertThreshold is int nat
            ? notifyThreshold.HasValue
                ? notifyThreshold.BoundOrNull(nat + 1, 100)
                : (nat + DefaultRelativeNotifyThreshold).Min(100)
            : null;
        // Detection runs only when the feature flag is on and the check-in state carries either
        // battery-low flag.
        var nextIsEnabled = (checkInState.HasFlag(SafeZoneCheckInState.DeviceBatteryLow) ||
                             checkInState.HasFlag(SafeZoneCheckInState.FixedBatteryLow)) &&
                            isEnabled;

        // The raw level also goes through BoundOrNull with 0 and 100 before it reaches the battery
        // reducer.
        return OnBatteryChanged(state with
        {
            IsEnabled = nextIsEnabled,
            AlertBatteryLevelThreshold = nextAlertThreshold,
            NotifyBatteryLevelThreshold = nextNotifyThreshold
        }, batteryLevel.BoundOrNull(0, 100));
    }

    /// <summary>
    /// Reads the live values from the services and delegates to the pure overload.
    /// </summary>
    public static LowBatteryDetectionServiceState OnConfigurationChanged([NotNull] LowBatteryDetectionServiceState state, [NotNull] ICheckInService checkInService, [NotNull] IPowerService powerService, [NotNull] ILowBatteryDetectionFeatureService featureService)
    {
        // The int cast truncates the double percent, so 19.9 becomes 19, and a null percent stays
        // null.
        return OnConfigurationChanged(
            state,
            powerService.BatteryPercent is double currentBatteryLevel
                ? (int)currentBatteryLevel
                : null,
            checkInService.State,
            featureService.IsLowBatteryDetectionEnabled,
            featureService.LowBatteryDetectionAlertThreshold,
            featureService.LowBatteryDetectionNotifyThreshold);
    }

    #endregion

    #region Public Constructors

    /// <summary>
    /// Stores the dependencies, subscribes CheckState to check-in state, feature settings and
    /// battery percent, then evaluates once so the state reflects current values without waiting
    /// for an event.
    /// </summary>
    public LowBatteryDetectionService([NotNull] ILowBatteryDetectionFeatureService featureService, [NotNull] ILowBatteryNotificationService notificationService, [NotNull] IPowerService powerService, [NotNull] ICheckInService checkInService, [NotNull] IAlertSettingsService alertSettingsService, [NotNull] IAlertService alertService)
    {
        _featureService = featureService;
        _notificationService = notificationService;
        _powerService = powerService;
        _checkInService = checkInService;
        _alertSettingsService = alertSettingsService;
        _alertService = alertService;
        _syncRoot = new object();

        Disposable.Add(checkInService.Subscribe(x => nameof(x.State), CheckState));
        Disposable.Add(featureService.SubscribeAll(CheckState));
        Disposable.Add(powerService.Subscribe(x => nameof(x.BatteryPercent), CheckState));
        CheckState();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Single entry point for every change event and for the initial evaluation.
    /// </summary>
    private void CheckState()
    {
        lock (_syncRoot)
        {
            // Reducing before applying means ApplyState acts on flags computed from the newest
            // inputs, and the flags it clears are what the next event starts from.
            _state = OnConfigurationChanged(_state, _checkInService, _powerService, _featureService);
            _state = ApplyState(_state, _alertSettingsService, _alertService, _checkInService, _notificationService);
        }
    }

    #endregion
}
