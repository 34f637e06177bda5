namespace SolteLio.SafeZone.Core.Protocol;

/// <summary>
/// Tags in the namespace safezone.
/// </summary>
public static class XSafeZoneTags
{
    /// <summary>
    /// Gets the application name.
    /// </summary>
    public const string ApplicationName = "application";

    /// <summary>
    /// Gets the feature name.
    /// </summary>
    public const string FeatureName = "feature";

    /// <summary>
    /// Gets safezone namespace.
    /// </summary>
    public const string Namespace = "safezone";

    /// <summary>
    /// Gets none region group name value.
    /// </summary>
    public const string NoneRegionGroupValue = "none";

    /// <summary>
    /// Gets the region group name.
    /// </summary>
    public const string RegionGroupName = "region_group";

    /// <summary>
    /// Gets the region name.
    /// </summary>
    public const string RegionName = "region";
}
