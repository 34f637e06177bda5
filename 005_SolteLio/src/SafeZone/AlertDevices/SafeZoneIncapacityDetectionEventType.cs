/*
 * Kind of incapacity event detected: a fall or a high-g impact.
 */
namespace SolteLio.SafeZone.AlertDevices
{
    public enum SafeZoneIncapacityDetectionEventType
    {
        Fall,
        HighG
    }
}
