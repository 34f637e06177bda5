/*
 * Carries a closest point, the start and end points of the line it belongs to, and a distance, all
 * set once in the constructor.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
    public class GeoDistanceInfo2D
    {
        public GeoDistanceInfo2D([NotNull] GeoCoordinates2D closestPoint, [NotNull] GeoCoordinates2D closestLineStart,
            [NotNull] GeoCoordinates2D closestLineEnd, double distance)
        {
            ClosestPoint = closestPoint;
            ClosestLineStart = closestLineStart;
            ClosestLineEnd = closestLineEnd;
            // The distance is stored as given, without any range check.
            Distance = distance;
        }

        public GeoCoordinates2D ClosestPoint { get; }

        public GeoCoordinates2D ClosestLineStart { get; }

        public GeoCoordinates2D ClosestLineEnd { get; }

        public double Distance { get; }
    }
}
