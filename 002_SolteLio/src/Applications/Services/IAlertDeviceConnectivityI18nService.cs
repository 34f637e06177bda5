/*
 * Service contract for localised alert-device notification text, grouped by three events:
 * connected, disconnected and low battery. Each group has the same five read-only strings: a
 * launch action, an alert body, content, a ticker and a title.
 */
namespace SolteLio.Applications.Services {

    using SolteLio.Reactive.ComponentModel;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;

    [CancelAsync]
    public interface IAlertDeviceConnectivityI18nService : IService, IObservablePropertyChanged {

        #region Public Properties 

        string AlertDeviceConnectedLaunchAction { get; }

        string AlertDeviceConnectedNotificationAlertBody { get; }

        string AlertDeviceConnectedNotificationContent { get; }

        string AlertDeviceConnectedNotificationTicker { get; }

        string AlertDeviceConnectedNotificationTitle { get; }

        string AlertDeviceDisconnectedLaunchAction { get; }

        string AlertDeviceDisconnectedNotificationAlertBody { get; }

        string AlertDeviceDisconnectedNotificationContent { get; }

        string AlertDeviceDisconnectedNotificationTicker { get; }

        string AlertDeviceDisconnectedNotificationTitle { get; }

        string AlertDeviceLowBatteryLaunchAction { get; }

        /// <summary>
        /// The low-battery members use Warning in their names where the other two groups use
        /// Notification, so code that builds these names by pattern must allow for both.
        /// </summary>
        string AlertDeviceLowBatteryWarningAlertBody { get; }

        string AlertDeviceLowBatteryWarningContent { get; }

        string AlertDeviceLowBatteryWarningTicker { get; }

        string AlertDeviceLowBatteryWarningTitle { get; }

        #endregion

    }

}
