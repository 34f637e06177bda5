/*
 * Incapacity-detection features that a device lists in its feature collections.
 */
namespace SolteLio.SafeZone.AlertDevices
{
    public enum SafeZoneIncapacityDetectionDeviceFeature
    {
        FallDetection,
        HighGDetection
    }
}
