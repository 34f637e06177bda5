/*
 * Bundles the location, Bluetooth, device permissions and event broker services into one settings
 * object. It takes them in the constructor and exposes each through a get-only property, so they
 * cannot be replaced afterward.
 */
using System.ComponentModel.DataAnnotations;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    public class LocationDiagnosticsServiceSettings : Settings
    {
        [PreserveAttribute]
        public LocationDiagnosticsServiceSettings
        (
            [NotNull] ILocationService locationService,
            [NotNull] IBluetoothService bluetoothService,
            [NotNull] IDevicePermissionsService devicePermissionsService,
            [NotNull] IEventBrokerService eventBrokerService
        )
        {
            LocationService = locationService;
            BluetoothService = bluetoothService;
            DevicePermissionsService = devicePermissionsService;
            EventBrokerService = eventBrokerService;
        }
        
        public ILocationService LocationService { get; }
        public IDevicePermissionsService DevicePermissionsService { get; }
        public IBluetoothService BluetoothService { get; }
        public IEventBrokerService EventBrokerService { get; }
    }
}
