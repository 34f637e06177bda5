using SolteLio.Geography;

namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Carries the location last sent for the tracked asset.
    /// </summary>
    public sealed class AssetLocationUpdated
    {
        public AssetLocationUpdated(GeoLocation location)
        {
            Location = location;
        }

        public GeoLocation Location { get; }
    }
}
