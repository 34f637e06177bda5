/*
 * Turns alert-device events into user notifications while leaving their presentation to
 * subclasses. The constructor subscribes to the device service's connect and disconnect streams.
 * Each event for an enabled device calls an abstract show method, but only while the subclass
 * reports that notifications may be shown. Low-battery notices are throttled by a last-shown
 * timestamp held only in this instance's memory.
 */
using System;
using SolteLio.Diagnostics;
using SolteLio.SafeZone.AlertDevices;
using SolteLio.Threading.Scheduling;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
  public class AlertDeviceConnectivityServiceSettings : Settings {
    [Preserve]
    public AlertDeviceConnectivityServiceSettings([NotNull] IAlertDeviceService           deviceService, [NotNull] IAlertDeviceConnectivityI18nService i18nService,
                                                  [NotNull] IAlertDeviceConnectivityImageService imageService) {
      DeviceService = deviceService;
      I18nService   = i18nService;
      ImageService  = imageService;
    }

    public IAlertDeviceService            DeviceService { get; }
    public IAlertDeviceConnectivityI18nService  I18nService   { get; }
    public IAlertDeviceConnectivityImageService ImageService  { get; }
  }

  public abstract class AlertDeviceConnectivityService : Service, IAlertDeviceConnectivityService {
    private readonly TimeSpan                          _endOfNotificationHours;
    private readonly AlertDeviceConnectivityServiceSettings _settings;
    private readonly TimeSpan                          _startOfNotificationHours;

    private DateTimeOffset? _lastLowBatteryNotification;

    [Preserve]
    protected AlertDeviceConnectivityService([NotNull] AlertDeviceConnectivityServiceSettings settings) {
      _settings                  = settings;
      // The notification window runs from 08:00 to 20:00, compared against the UTC time of day.
      _startOfNotificationHours  = new TimeSpan(8,  0, 0);
      _endOfNotificationHours    = new TimeSpan(20, 0, 0);
      this.Subscribe(settings.DeviceService.DeviceConnected,    OnDeviceConnected);
      this.Subscribe(settings.DeviceService.DeviceDisconnected, OnDeviceDisconnected);
    }

    /// <summary>
    /// Read on every event, so a subclass can allow or block notifications at any time.
    /// </summary>
    protected abstract bool CanShowNotifications { get; }

    private void OnDeviceConnected(ISafeZoneAlertDevice device) {
      if (!device.IsEnabled || !CanShowNotifications) {
        return;
      }

      ShowDeviceConnectedNotification();
    }

    private void OnDeviceDisconnected(ISafeZoneAlertDevice device) {
      if (!device.IsEnabled || !CanShowNotifications) {
        return;
      }

      ShowDeviceDisconnectedNotification();
    }

    /// <summary>
    /// Notifies only when a device is connected and one reports low battery, at most once every
    /// four hours and inside the time window.
    /// </summary>
    protected void ShowTimeOfDayFriendlyDeviceLowBatteryNotification() {
      if (!CanShowNotifications) {
        return;
      }

      if (!_settings.DeviceService.HasConnectedDevices || !_settings.DeviceService.HasLowBatteryDevice) {
        return;
      }

      // The very first notice skips both the four-hour limit and the time window.
      if (_lastLowBatteryNotification != null) {
        var elapsedTime = Time.UtcNow - _lastLowBatteryNotification.Value;
        // E.g. with the last notice at 10:00 UTC, a call at 13:00 is skipped (3 hours), one at
        // 15:00 shows, and one at 21:00 is skipped as outside the window.
        if (elapsedTime.TotalHours < 4.0 || Time.UtcNow.TimeOfDay < _startOfNotificationHours || Time.UtcNow.TimeOfDay > _endOfNotificationHours) {
          return;
        }
      }

      ShowDeviceLowBatteryNotification();
      // The timestamp is set only after a notice is actually shown, so skipped calls don't restart
      // the four-hour wait.
      _lastLowBatteryNotification = Time.UtcNow;
    }

    protected abstract void ShowDeviceConnectedNotification();

    protected abstract void ShowDeviceDisconnectedNotification();

    protected abstract void ShowDeviceLowBatteryNotification();
  }
}
