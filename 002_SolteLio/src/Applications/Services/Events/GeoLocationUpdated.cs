using SolteLio.Geography;

namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Carries the location last sent for this device.
    /// </summary>
    public sealed class GeoLocationUpdated
    {
        public GeoLocationUpdated(GeoLocation location)
        {
            Location = location;
        }

        public GeoLocation Location { get; }
    }
}
