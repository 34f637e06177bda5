/*
 * Origin of an incapacity event: the phone's own sensing or an external device.
 */
namespace SolteLio.SafeZone.AlertDevices
{
    public enum SafeZoneIncapacityDetectionEventSource
    {
        BuiltIn,
        ExternalDevice
    }
}
