/*
 * Declares only properties, each both readable and writable, and merges four narrower interfaces
 * (check-in, location, push and background configuration) into one service, so code holding any of
 * those sees part of the same settings. Writing a property is how configuration changes, and
 * readers learn of it through the inherited change notifications.
 */
using System;
using SolteLio.Applications.Services;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <summary>
    /// The app's configuration kept in the settings provider: check-in options, debug switches,
    /// kiosk mode, the splash address, the location profile and the registered push token.
    /// Changes are announced through <see cref="IObservablePropertyChanged.PropertyChanged"/>.
    /// </summary>
    [CancelAsync]
    public interface ISafeZoneAppConfigService : IService, IObservablePropertyChanged, ICheckInConfigService, ILocationConfigService, IPushConfigService, IBackgroundConfigService
    {
        string CheckInUserNote { get; set; }

        /// <summary>
        /// Nullable, so the escalation id and the timestamp below can both be absent.
        /// </summary>
        XGuid? CheckInEscalateId { get; set; }

        DateTimeOffset? CheckInEscalateTimestamp { get; set; }

        string CheckInTimerUserNote { get; set; }

        /// <summary>
        /// Three separate auto check-in flags: the interface sets no rule between enabled, default
        /// and forced, so each is read and written on its own.
        /// </summary>
        bool IsAutoCheckInEnabled { get; set; }

        bool IsAutoCheckInDefault { get; set; }

        bool IsAutoCheckInForced { get; set; }

        bool IsCheckInDemanded { get; set; }

        bool IsCheckInEnabled { get; set; }

        bool IsDemandCheckInEnabled { get; set; }

        bool IsDemandCheckInForced { get; set; }

        bool SaveCheckInTimerUserNote { get; set; }

        bool IsCheckInDirectTimeModeEnabled { get; set; }

        /// <summary>
        /// Seven independent debug switches follow, each a plain flag.
        /// </summary>
        bool DebugAlertUpdates { get; set; }

        bool DebugBackgroundFetch { get; set; }

        bool DebugCheckInUpdates { get; set; }

        bool DebugIncapacityDetectionEvents { get; set; }

        bool DebugLocationUpdates { get; set; }

        bool DebugMotionActivity { get; set; }

        bool DebugRegionMonitoring { get; set; }

        bool IsKioskMode { get; set; }

        Uri SplashScreenUrl { get; set; }

        LocationProfile LocationProfile { get; set; }

        string RegisteredPushToken { get; set; }

        bool AllowRemoteBackgroundSchedule { get; set; }
    }
}
