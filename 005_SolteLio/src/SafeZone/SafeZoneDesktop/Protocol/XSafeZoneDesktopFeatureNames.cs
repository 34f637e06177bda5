using SolteLio.Messaging;

namespace SolteLio.SafeZone.SafeZoneDesktop.Protocol;

/// <summary>
/// Contains SafeZone Desktop feature names.
/// </summary>
[CommonPatterns, PublicAPI]
public class XSafeZoneDesktopFeatureNames
{
    /// <summary>
    /// The feature name.
    /// </summary>
    public static readonly XStringId Name = "com.soltelio.safezonedesktop:privileged";
}
