/*
 * Pairs a site id with a latitude and longitude and with X and Y values. The constructor sets
 * every value once, and none can change afterwards.
 */
namespace SolteLio.Gozio
{
    public class GozioSiteFiducial
    {
        public GozioSiteFiducial(int siteId, double latitude, double longitude, float x, float y)
        {
            SiteId = siteId;
            Latitude = latitude;
            Longitude = longitude;
            X = x;
            Y = y;
        }

        public int SiteId { get; }
        public double Latitude { get; }
        public double Longitude { get; }

        public float X { get; }

        public float Y { get; }
    }
}
