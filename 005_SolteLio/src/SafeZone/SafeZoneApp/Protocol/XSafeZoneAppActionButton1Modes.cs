/*
 * String values for the modes of action button 1. TipReportingPreselectedCategory maps to
 * "tip_reporting_preselected", not to its own name.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol;

public static class XSafeZoneAppActionButton1Modes
{
    public const string Torch = "torch";
    public const string TipReporting = "tip_reporting";
    public const string TipReportingPreselectedCategory = "tip_reporting_preselected";
    public const string Buses = "buses";
    public const string Info = "info";
}
