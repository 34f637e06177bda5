using Geodesy;

namespace SolteLio.Geography
{
    public partial class GeoCoordinates2D
    {
        /// <summary>
        /// Follows the WGS84 geodesic from the point for distance metres at the given bearing.
        /// </summary>
        private static GeoCoordinates2D CoordinatesAtCore(double latitude, double longitude, double bearing, double distance)
        {
            var end = GeodeticCalculator.CalculateEndingGlobalCoordinates(
                new GlobalCoordinates(new Angle(latitude), new Angle(longitude)), new Angle(bearing), distance);
            return new GeoCoordinates2D(end.Latitude.Degrees, end.Longitude.Degrees);
        }

        /// <summary>
        /// Metres along the WGS84 geodesic between the two points.
        /// </summary>
        private static double DistanceBetweenCore(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            return CurveBetween(latitude1, longitude1, latitude2, longitude2).EllipsoidalDistance;
        }

        /// <summary>
        /// Initial bearing in degrees from north, 0 to 360; NaN where the geodesic cannot be
        /// solved (nearly antipodal points).
        /// </summary>
        private static double TryBearingBetweenCore(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            return CurveBetween(latitude1, longitude1, latitude2, longitude2).Azimuth.Degrees;
        }

        private static GeodeticCurve CurveBetween(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            return GeodeticCalculator.CalculateGeodeticCurve(
                new GlobalCoordinates(new Angle(latitude1), new Angle(longitude1)),
                new GlobalCoordinates(new Angle(latitude2), new Angle(longitude2)));
        }
    }
}
