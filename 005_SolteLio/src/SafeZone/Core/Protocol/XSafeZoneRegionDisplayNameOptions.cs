namespace SolteLio.SafeZone.Core.Protocol;

/// <summary>
/// SafeZone region display name options are used in the message payload for displaying the name of a region.
/// </summary>
public static class XSafeZoneRegionDisplayNameOptions
{
    /// <summary>
    /// Defines the name as specified by the region.
    /// </summary>
    public const string Default = "default";

    /// <summary>
    /// Defines the name as determined by the province of the resource owner.
    /// </summary>
    public const string AdministrativeArea = "administrative_area";

    /// <summary>
    /// Defines the name as determined by the city of the resource owner.
    /// </summary>
    public const string Locality = "locality";
}
