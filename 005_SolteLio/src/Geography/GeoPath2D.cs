/*
 * Builds a path from an ordered sequence of at least two coordinates, split into consecutive line
 * segments whose lengths add up to the path length.
 */
using System.Collections.Generic;
using System.Linq;

namespace SolteLio.Geography
{
    public class GeoPath2D
    {
        public GeoPath2D([NotNull] IEnumerable<GeoCoordinates2D> coordinates)
        {
            Validate.Argument.IsCountGreaterThan(nameof(coordinates), coordinates, 1);

            var coordinatesArray = coordinates.ToArray();
            var lineSegements = new List<GeoLineSegment2D>();

            // Each point is paired with the next: coordinates A, B, C give segments A-B and B-C,
            // so n points give n-1 segments.
            for (var i = 0; i < coordinatesArray.Length - 1; i++)
            {
                lineSegements.Add(new GeoLineSegment2D(coordinatesArray[i], coordinatesArray[i + 1]));
            }

            Coordinates = coordinatesArray;
            LineSegments = lineSegements;
        }

        public IEnumerable<GeoCoordinates2D> Coordinates { get; }
        public double Length => LineSegments.Sum(x => x.Length);
        public IEnumerable<GeoLineSegment2D> LineSegments { get; }
    }
}
