namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Message with no payload. Raised after the cached SafeZones were fetched again.
    /// </summary>
    public sealed class CachedSafeZonesUpdated
    {
    }
}
