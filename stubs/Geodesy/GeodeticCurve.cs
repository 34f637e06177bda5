// Stands in for the Geodesy package's GeodeticCurve: the result of an inverse geodetic calculation.
namespace Geodesy
{
    public class GeodeticCurve
    {
        public GeodeticCurve(double ellipsoidalDistance, Angle azimuth)
        {
            EllipsoidalDistance = ellipsoidalDistance;
            Azimuth = azimuth;
        }

        /// <summary>Metres along the geodesic.</summary>
        public double EllipsoidalDistance { get; }

        /// <summary>Bearing at the start, 0 to 360 degrees clockwise from north.</summary>
        public Angle Azimuth { get; }
    }
}
