using System.Linq;
using PostSharp.Patterns.Contracts;
using Wkx;

namespace SolteLio.Geography.Wkt
{
    /// <summary>
    /// Turns shapes read from well-known text into the geography types.
    /// </summary>
    public static class PolygonExtensions
    {
        /// <summary>
        /// WKT gives x (longitude) before y (latitude). The ring's closing point, a repeat of the
        /// first, is left out; holes are not kept.
        /// </summary>
        public static GeoPolygon ToGeoPolygon([NotNull] this Polygon polygon)
        {
            var points = polygon.ExteriorRing.Select(x => new GeoCoordinates2D(x.Y, x.X)).ToList();
            if (points.Count > 1 && points[0].Equals(points[points.Count - 1]))
                points.RemoveAt(points.Count - 1);
            return new GeoPolygon(points);
        }
    }
}
