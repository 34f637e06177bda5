/*
 * Connection states. The numeric order is not a progression: Connected is 2 and Connecting is 3.
 */
namespace SolteLio.SafeZone.AlertDevices
{
    public enum SafeZoneAlertDeviceState
    {
        Disconnected,
        Disconnecting,
        Connected,
        Connecting
    }
}
