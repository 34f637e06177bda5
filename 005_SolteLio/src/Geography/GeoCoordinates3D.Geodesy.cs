using System;
using Geodesy;

namespace SolteLio.Geography
{
    public partial class GeoCoordinates3D
    {
        /// <summary>
        /// The WGS84 geodesic distance combined with the difference in elevation as the two legs of
        /// a right triangle.
        /// </summary>
        public static double DistanceBetween(double latitude1, double longitude1, double elevation1, double latitude2, double longitude2, double elevation2)
        {
            var surface = GeodeticCalculator.CalculateGeodeticCurve(
                new GlobalCoordinates(new Angle(latitude1), new Angle(longitude1)),
                new GlobalCoordinates(new Angle(latitude2), new Angle(longitude2))).EllipsoidalDistance;
            var height = elevation2 - elevation1;
            return Math.Sqrt(surface * surface + height * height);
        }
    }
}
