using SolteLio.Geography;

namespace SolteLio.Applications.Services.Events
{
    /// <summary>
    /// Carries the location last sent for the current check-in.
    /// </summary>
    public sealed class CheckInLocationUpdated
    {
        public CheckInLocationUpdated(GeoLocation location)
        {
            Location = location;
        }

        public GeoLocation Location { get; }
    }
}
