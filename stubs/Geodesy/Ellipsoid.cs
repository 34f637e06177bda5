// Stands in for the Geodesy package's Ellipsoid: a reference ellipsoid given by its semi-major axis and flattening.
namespace Geodesy
{
    public class Ellipsoid
    {
        public static readonly Ellipsoid WGS84 = FromAAndF(6378137.0, 1 / 298.257223563);

        private Ellipsoid(double semiMajorAxis, double flattening)
        {
            SemiMajorAxis = semiMajorAxis;
            Flattening = flattening;
            SemiMinorAxis = semiMajorAxis * (1 - flattening);
            EccentricitySquared = flattening * (2 - flattening);
        }

        public static Ellipsoid FromAAndF(double semiMajorAxis, double flattening) => new Ellipsoid(semiMajorAxis, flattening);

        public double SemiMajorAxis { get; }

        public double SemiMinorAxis { get; }

        public double Flattening { get; }

        public double EccentricitySquared { get; }
    }
}
