/*
 * Coarse battery grades. Unknown is 0, and the values then rise from Empty (1) to High (4).
 */
namespace SolteLio.SafeZone.AlertDevices
{
    public enum SafeZoneAlertDeviceBatteryGrade
    {
        Unknown,
        Empty,
        Low,
        Medium,
        High
    }
}
