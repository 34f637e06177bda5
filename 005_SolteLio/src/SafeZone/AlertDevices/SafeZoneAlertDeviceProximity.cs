/*
 * Proximity bands. Unknown is 0, then Far 1, Near 2 and Immediate 3, rising as the device gets
 * closer.
 */
namespace SolteLio.SafeZone.AlertDevices
{
    public enum SafeZoneAlertDeviceProximity
    {
        Unknown,
        Far,
        Near,
        Immediate
    }
}
