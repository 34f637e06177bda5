namespace SolteLio.Geography.Geodesy
{
    using global::Geodesy;
    using System;

    /// <summary>
    /// A derived Mercator projection that applies Google's custom display modification.
    /// </summary>
    /// <remarks>
    /// With this map projection, the earth globe is not longer displayed in a 1:1 aspect ratio.
    /// While at the equator, one degree of latitude is 111320 meters, near the north or south pole,
    /// the number of meters covered per degree of latitude reaches infinity. So the globe is displayed
    /// with a stretched north to south not intended for navigational and cartographic purposes.
    /// </remarks>
    [System.CLSCompliant(false)]
    public class GoogleMercatorProjection : GlobalMercatorProjection
    {
        /// <summary>
        /// Creates a new instance of the <see cref="GoogleMercatorProjection"/> class.
        /// </summary>
        public GoogleMercatorProjection()
            : base(Ellipsoid)
        {
        }

        /// <summary>
        /// Gets the Ellipsoid for this globe.
        /// </summary>
        public static readonly Ellipsoid Ellipsoid = Ellipsoid.FromAAndF(6378137.0, 0);

        /// <inheritdoc />
        public override double LatitudeToY(Angle latitude)
        {
            // Spherical Mercator y equals R * ln(tan(pi/4 + lat/2)). It is 0 at the equator and
            // grows without limit toward the poles.
            return this.ReferenceGlobe.SemiMajorAxis * System.Math.Log(System.Math.Tan((System.Math.PI / 4) + ((latitude.Radians) / 2)));
        }

        public override double YToLatitude(double y)
        {
            // This is the inverse of LatitudeToY. Adding pi/2 turns the atan result back into a
            // signed latitude.
            return NormalizeLatitude(Angle.RadToDeg((2 * System.Math.Atan(System.Math.Exp(y / this.ReferenceGlobe.SemiMajorAxis))) - (System.Math.PI / 2))).Degrees;
        }
    }
}
