// Stands in for the Geodesy package's GlobalMercatorProjection: the normal Mercator projection on an ellipsoid.
using System;

namespace Geodesy
{
    public class GlobalMercatorProjection
    {
        public GlobalMercatorProjection(Ellipsoid referenceGlobe)
        {
            ReferenceGlobe = referenceGlobe;
        }

        public Ellipsoid ReferenceGlobe { get; }

        public double LongitudeToX(Angle longitude) => ReferenceGlobe.SemiMajorAxis * longitude.Radians;

        /// <summary>Returns degrees.</summary>
        public double XToLongitude(double x) => Angle.RadToDeg(x / ReferenceGlobe.SemiMajorAxis);

        public virtual double LatitudeToY(Angle latitude)
        {
            var e = Math.Sqrt(ReferenceGlobe.EccentricitySquared);
            var esin = e * Math.Sin(latitude.Radians);
            return ReferenceGlobe.SemiMajorAxis * Math.Log(Math.Tan(Math.PI / 4 + latitude.Radians / 2) * Math.Pow((1 - esin) / (1 + esin), e / 2));
        }

        /// <summary>Returns degrees; the isometric latitude is inverted by fixed-point iteration.</summary>
        public virtual double YToLatitude(double y)
        {
            var e = Math.Sqrt(ReferenceGlobe.EccentricitySquared);
            var t = Math.Exp(-y / ReferenceGlobe.SemiMajorAxis);
            var phi = Math.PI / 2 - 2 * Math.Atan(t);
            for (var i = 0; i < 20; i++)
            {
                var esin = e * Math.Sin(phi);
                phi = Math.PI / 2 - 2 * Math.Atan(t * Math.Pow((1 - esin) / (1 + esin), e / 2));
            }
            return NormalizeLatitude(Angle.RadToDeg(phi)).Degrees;
        }

        /// <summary>Limits a latitude in degrees to the range -90 to 90.</summary>
        protected static Angle NormalizeLatitude(double degrees) => new Angle(Math.Max(-90, Math.Min(90, degrees)));
    }
}
