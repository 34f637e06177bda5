namespace SolteLio.SafeZone.Core.Domain;

/// <summary>
/// Defines tracer context keys for safezone.
/// </summary>
public static class SafeZoneTracerContextKeys
{
    /// <summary>
    /// Gets the safezone id context key.
    /// </summary>
    public const string SafeZoneId = "SafeZoneId";
}
