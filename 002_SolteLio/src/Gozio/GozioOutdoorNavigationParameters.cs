/*
 * Holds a latitude/longitude pair with X and Y values; the constructor sets all four, and each
 * stays writable afterwards.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Gozio
{
    public class GozioOutdoorNavigationParameters
    {
        public GozioOutdoorNavigationParameters(double lat, double lon, double x, double y)
        {
            Lat = lat;
            Lon = lon;
            X = x;
            Y = y;
        }

        public double Lat { get; set; }
        public double Lon { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
    }
}
