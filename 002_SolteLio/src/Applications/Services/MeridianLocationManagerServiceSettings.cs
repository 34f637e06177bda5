/*
 * Groups the Bluetooth, safe-zone and device-permission services into one settings object. The
 * constructor stores each argument unchanged, and the read-only properties expose them with no
 * further logic.
 */
using SolteLio.SafeZone.BluetoothLocalization;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services;

[CancelAsync]
public class MeridianLocationManagerServiceSettings : Settings
{
    [Preserve]
    public MeridianLocationManagerServiceSettings([NotNull] IBluetoothService bluetoothService, [NotNull] ISafeZoneService safeZoneService, [NotNull] IDevicePermissionsService devicePermissionsService)
    {
        BluetoothService = bluetoothService;
        SafeZoneService = safeZoneService;
        DevicePermissionsService = devicePermissionsService;
    }

    public IBluetoothService BluetoothService { get; }
    public ISafeZoneService SafeZoneService { get; }
    public IDevicePermissionsService DevicePermissionsService { get; }
}
