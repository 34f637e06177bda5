// Stands in for the Geodesy package's UtmProjection: transverse Mercator (Snyder's series) on the standard UTM grid.
using System;

namespace Geodesy
{
    public class UtmProjection
    {
        private const double ScaleFactor = 0.9996;
        private const double FalseEasting = 500000;
        private const double FalseNorthing = 10000000;
        private const string Bands = "CDEFGHJKLMNPQRSTUVWXX";
        private readonly Ellipsoid _ellipsoid;

        public UtmProjection(Ellipsoid ellipsoid)
        {
            _ellipsoid = ellipsoid;
        }

        public UtmCoordinate ToEuclidian(GlobalCoordinates coordinates)
        {
            var latitude = coordinates.Latitude.Degrees;
            var longitude = coordinates.Longitude.Degrees;
            var grid = new UtmGrid(ZoneOf(latitude, longitude), Bands[Math.Max(0, Math.Min(20, (int)Math.Floor((latitude + 80) / 8)))]);
            var centralMeridian = (grid.Zone - 1) * 6 - 180 + 3;

            double a = _ellipsoid.SemiMajorAxis, e2 = _ellipsoid.EccentricitySquared, e4 = e2 * e2, e6 = e4 * e2;
            var ep2 = e2 / (1 - e2);
            var phi = coordinates.Latitude.Radians;
            double sin = Math.Sin(phi), cos = Math.Cos(phi), tan = Math.Tan(phi);
            var n = a / Math.Sqrt(1 - e2 * sin * sin);
            var t = tan * tan;
            var c = ep2 * cos * cos;
            var aa = cos * Angle.DegToRad(longitude - centralMeridian);
            var m = a * ((1 - e2 / 4 - 3 * e4 / 64 - 5 * e6 / 256) * phi
                         - (3 * e2 / 8 + 3 * e4 / 32 + 45 * e6 / 1024) * Math.Sin(2 * phi)
                         + (15 * e4 / 256 + 45 * e6 / 1024) * Math.Sin(4 * phi)
                         - 35 * e6 / 3072 * Math.Sin(6 * phi));
            var easting = ScaleFactor * n * (aa + (1 - t + c) * Math.Pow(aa, 3) / 6
                                             + (5 - 18 * t + t * t + 72 * c - 58 * ep2) * Math.Pow(aa, 5) / 120) + FalseEasting;
            var northing = ScaleFactor * (m + n * tan * (aa * aa / 2 + (5 - t + 9 * c + 4 * c * c) * Math.Pow(aa, 4) / 24
                                                         + (61 - 58 * t + t * t + 600 * c - 330 * ep2) * Math.Pow(aa, 6) / 720));
            if (latitude < 0)
            {
                northing += FalseNorthing;
            }
            return new UtmCoordinate(grid, easting, northing);
        }

        /// <summary>Six-degree zones, with the standard exceptions for south-west Norway and Svalbard.</summary>
        private static int ZoneOf(double latitude, double longitude)
        {
            if (latitude >= 56 && latitude < 64 && longitude >= 3 && longitude < 12) return 32;
            if (latitude >= 72 && latitude < 84 && longitude >= 0 && longitude < 42)
            {
                return longitude < 9 ? 31 : longitude < 21 ? 33 : longitude < 33 ? 35 : 37;
            }
            return Math.Min(60, (int)Math.Floor((longitude + 180) / 6) + 1);
        }
    }
}
