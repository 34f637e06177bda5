namespace SolteLio.Geography.Geodesy
{
    using System;
    using global::Geodesy;
    using PostSharp.Patterns.Contracts;

    /// <summary>
    /// Extensions for the <see cref="UtmCoordinate"/> class.
    /// </summary>
    [System.CLSCompliant(false)]
    public static class UtmCoordinateExtensions
    {
        /// <summary>
        /// Returns the string representation of the supplied <see cref="UtmCoordinate"/>.
        /// </summary>
        /// <param name="coordinate">The indicated <see cref="UtmCoordinate"/>.</param>
        /// <returns>
        /// The string representation of <paramref name="coordinate"/>.
        /// </returns>
        public static string ToString2([NotNull] this UtmCoordinate coordinate)
        {
            // Values are rounded to whole metres and formatted with the invariant culture, so the
            // output does not depend on the current locale.
            return coordinate.Grid + " " + ((long)Math.Round(coordinate.X)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + " " + ((long)Math.Round(coordinate.Y)).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
        }
    }
}
