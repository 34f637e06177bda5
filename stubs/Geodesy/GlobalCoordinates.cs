// Stands in for the Geodesy package's GlobalCoordinates: a latitude/longitude pair on the globe.
namespace Geodesy
{
    public class GlobalCoordinates
    {
        public GlobalCoordinates(Angle latitude, Angle longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public Angle Latitude { get; }

        public Angle Longitude { get; }
    }
}
