// Stands in for the Geodesy package's Angle: an angle held in degrees.
using System;

namespace Geodesy
{
    public struct Angle
    {
        public Angle(double degrees)
        {
            Degrees = degrees;
        }

        public double Degrees { get; }

        public double Radians => DegToRad(Degrees);

        public static double DegToRad(double degrees) => degrees * Math.PI / 180.0;

        public static double RadToDeg(double radians) => radians * 180.0 / Math.PI;

        public override string ToString() => Degrees.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
