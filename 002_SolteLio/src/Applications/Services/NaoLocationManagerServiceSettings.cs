/*
 * Holds the Bluetooth, zone and device-permission services passed to its constructor. Each one is
 * exposed as a get-only property that is set once in the constructor and never reassigned.
 */
using Prism.Ioc;

namespace SolteLio.Applications.Services
{
    public class NaoLocationManagerServiceSettings : Settings
    {
        [Preserve]
        public NaoLocationManagerServiceSettings(
            [NotNull] IBluetoothService bluetoothService,
            [NotNull] ISafeZoneService safeZoneService,
            [NotNull] IDevicePermissionsService devicePermissionsService)
        {
            BluetoothService = bluetoothService;
            SafeZoneService = safeZoneService;
            DevicePermissionsService = devicePermissionsService;
        }

        public IBluetoothService BluetoothService { get; }
        public ISafeZoneService SafeZoneService { get; }
        public IDevicePermissionsService DevicePermissionsService { get; }
    }
}
