using SolteLio.Geography;

namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Carries the location last sent for the active alert.
    /// </summary>
    public sealed class AlertLocationUpdated
    {
        public AlertLocationUpdated(GeoLocation location)
        {
            Location = location;
        }

        public GeoLocation Location { get; }
    }
}
