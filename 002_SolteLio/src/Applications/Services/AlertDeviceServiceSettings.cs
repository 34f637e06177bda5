/*
 * Bundles the bluetooth, settings, sign-in, device-permission and event-broker services that an
 * alert device service is built from. Each one is handed in once through the constructor and
 * exposed as a get-only property, so the bundle can't be changed after it is created.
 */
using System.Reactive;
using SolteLio.Diagnostics;
using SolteLio.Diagnostics.ComponentModel;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Diagnostics.Metrics;
using SolteLio.SafeZone.AlertDevices;
using SolteLio.Security.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
  public class AlertDeviceServiceSettings : Settings {
    /// <summary>
    /// Parameters arrive in a different order than they are assigned, so callers must match the
    /// constructor's order, not the property order.
    /// </summary>
    [Preserve]
    public AlertDeviceServiceSettings([NotNull] IBluetoothService       bluetoothService,       [NotNull] ISettingsService settingsService, [NotNull] ISignInService signInService,
                                      [NotNull] IDevicePermissionsService devicePermissionsService, [NotNull] IEventBrokerService eventBrokerService) {
      SignInService         = signInService;
      BluetoothService      = bluetoothService;
      SettingsService       = settingsService;
      DevicePermissionsService = devicePermissionsService;
      EventBrokerService    = eventBrokerService;
    }

    public IBluetoothService         BluetoothService         { get; }
    public ISettingsService          SettingsService          { get; }
    public ISignInService            SignInService            { get; }
    public IDevicePermissionsService DevicePermissionsService { get; }
    public IEventBrokerService       EventBrokerService       { get; }
  }
}
