using SolteLio.Messaging;

namespace SolteLio.SafeZone.SafeZoneApp.Protocol;

/// <summary>
/// Contains SafeZone App feature names.
/// </summary>
[PublicAPI]
public static class XSafeZoneAppAddOrganizationFeatureNames
{
    /// <summary>
    /// The feature name.
    /// </summary>
    public static readonly XStringId Name = "com.soltelio.safezoneapp.addorg";
}
