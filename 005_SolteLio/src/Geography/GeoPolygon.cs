/*
 * Models a closed polygon on the globe, built from three or more latitude/longitude vertices, and
 * answers containment, edge, distance and bounding-box questions about points. Containment counts
 * crossings along the point's longitude. Each edge spanning that longitude is evaluated for its
 * latitude there, either by interpolation in Web Mercator space or by a great-circle formula, and
 * each edge below the point flips the result. Segments, the antimeridian flag and the bounding
 * polygon are computed on first use and cached. The bounding polygon is itself a GeoPolygon of
 * four or six vertices and serves as a cheap pre-filter for polygons with more than ten vertices.
 * Longitudes are wrapped into [-180, 180) throughout, so edges across the antimeridian are
 * handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Collections.Generic;
using SolteLio.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
    public class GeoPolygon : IEquatableEx<GeoPolygon>
    {
        /// <summary>
        /// Scale factor for the Mercator y axis. The forward and inverse conversions both use it,
        /// so converting a latitude to a point and back returns the starting latitude.
        /// </summary>
        public const double WebMercatorConstant = -40.743665431525210;
        /// <summary>
        /// Polygons with more vertices than this are first tested against their bounds. A bounds
        /// polygon has at most six vertices, so it never pre-filters itself.
        /// </summary>
        public const int BoundsCheckThreshold = 10;
        private readonly GeoCoordinates2D[] _coordinates;
        private readonly Lazy<GeoLineSegment2D[]> _lineSegments;
        private readonly Lazy<GeoPolygon> _bounds;
        private readonly Lazy<bool> _crossesAntimeridian;

        /// <summary>
        /// Returns the latitude where the edge from vertex1 to vertex2 reaches pointLongitude, not
        /// a distance. For straight lines it takes the fraction of the wrapped longitude span
        /// covered so far and interpolates in Web Mercator coordinates, so the edge is straight on
        /// a Mercator map. For v1 at 170, v2 at -170 and the point at 175, the fraction is 5 / 20 =
        /// 0.25. Otherwise it evaluates the great-circle latitude via atan2 and wraps the result
        /// into [-90, 90).
        /// </summary>
        private static double LatitudeDistance([NotNull] GeoCoordinates2D vertex1, [NotNull] GeoCoordinates2D vertex2, double pointLongitude, [NotNull] GeoEdgeType edgeType)
        {
            if (edgeType == GeoEdgeType.StraightLine)
            {
                var fraction = AbsClampLongitudeDiff(vertex1.Longitude, pointLongitude) / AbsClampLongitudeDiff(vertex1.Longitude, vertex2.Longitude);
                var (v1X, v1Y) = WebMercatorFromLatLngToPoint(vertex1);
                var (v2X, v2Y) = WebMercatorFromLatLngToPoint(vertex2);
                return WebMercatorFromPointToLatLng((v1X + fraction * (v2X - v1X), v1Y + fraction * (v2Y - v1Y))).latitude;
            }

            // RadiansToDegrees multiplies by π/180, so these values go into the trigonometric
            // calls in radians. DegreesToRadians on the result multiplies by 180/π, giving degrees
            // again.
            var lat1 = RadiansToDegrees(vertex1.Latitude);
            var long1 = RadiansToDegrees(vertex1.Longitude);
            var lat2 = RadiansToDegrees(vertex2.Latitude);
            var long2 = RadiansToDegrees(vertex2.Longitude);
            pointLongitude = RadiansToDegrees(pointLongitude);

            var latRad = DegreesToRadians(Math.Atan2(Math.Sin(lat1) * Math.Cos(lat2) * Math.Sin(pointLongitude - long2) - Math.Sin(lat2) * Math.Cos(lat1) * Math.Sin(pointLongitude - long1), Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(long1 - long2)));
            return LatitudeClamp(latRad);
        }

        private static double RadiansToDegrees(double radians)
        {
            // Multiplies by π/180, so 180 becomes π.
            return radians * Math.PI / 180;
        }

        private static double DegreesToRadians(double degrees)
        {
            // Multiplies by 180/π, so π becomes 180, the exact inverse of the method above.
            return 180 * degrees / Math.PI;
        }

        /// <summary>
        /// Wraps value into the half-open range [min, max) rather than saturating it. Longitude 190
        /// gives ((370 % 360) + 360) % 360 - 180 = -170, and latitude 100 wraps to -80. The added
        /// width and the second % bring back into range the negative remainders that C# % returns
        /// for negative operands.
        /// </summary>
        private static double GeoClamp(double value, double min, double max)
        {
            if (value >= min && value < max)
            {
                return value;
            }

            var width = max - min;

            value = ((value - min) % width + width) % width + min;

            return value;
        }

        private static double LongitudeClamp(double value)
        {
            return GeoClamp(value, -180, 180);
        }

        private static double LatitudeClamp(double value)
        {
            return GeoClamp(value, -90, 90);
        }

        /// <summary>
        /// Shortest longitude gap between a and b, in [0, 180]. For a = 170 and b = -170, b - a =
        /// -340 wraps to 20.
        /// </summary>
        private static double AbsClampLongitudeDiff(double a, double b)
        {
            return FastAbs(LongitudeClamp(b - a));
        }

        /// <summary>
        /// Projects onto a 256-wide Web Mercator plane centred at 128. The sine of the latitude is
        /// held just inside ±1 so the logarithm stays finite at the poles.
        /// </summary>
        private static (double x, double y) WebMercatorFromLatLngToPoint([NotNull] GeoCoordinates2D latLng)
        {
            var x = 128 + latLng.Longitude * (256 / 360d);

            var siny = MaxMin(Math.Sin(RadiansToDegrees(latLng.Latitude)), -0.999999999999999, 0.999999999999999);
            var y = 128 + 0.5 * Math.Log((1 + siny) / (1 - siny)) * WebMercatorConstant;
            return (x, y);
        }

        /// <summary>
        /// Inverse of the projection above. The latitude comes back in degrees and the longitude is
        /// undone from the same 256/360 scale.
        /// </summary>
        private static (double latitude, double longitude) WebMercatorFromPointToLatLng([NotNull] (double x, double y) point)
        {
            var (x, y) = point;
            var lat = DegreesToRadians(2 * Math.Atan(Math.Exp((y - 128) / WebMercatorConstant)) - Math.PI / 2);
            var lon = (x - 128) / (256 / 360d);

            return (lat, lon);
        }

        /// <summary>
        /// Clamps a into [b, c]: first raises it to b, then lowers it to c.
        /// </summary>
        private static double MaxMin(double a, double b, double c)
        {
            a = FastMax(a, b);
            a = FastMin(a, c);
            return a;
        }

        private static double FastMax(double a, double b)
        {
            return a >= b ? a : b;
        }

        private static double FastMin(double a, double b)
        {
            return a < b ? a : b;
        }

        private static double FastAbs(double a)
        {
            if (a < 0)
            {
                return -a;
            }

            return a;
        }

        /// <summary>
        /// Each edge whose longitude span contains the point flips the result when the edge's
        /// latitude there is below the point, so an odd count means inside. Edge i runs from vertex
        /// i to vertex i + 1, and the last edge wraps back to vertex 0.
        /// </summary>
        private static bool IsPointInside(GeoCoordinates2D[] coordinates, GeoCoordinates2D point, GeoEdgeType edgeType)
        {
            var pointClampedLongitude = LongitudeClamp(point.Longitude);

            bool inside = false;
            for (var i = 0; i < coordinates.Length; i++)
            {
                var v1 = coordinates[i];
                var v2 = coordinates[(i + 1) % coordinates.Length];

                var long1 = LongitudeClamp(v1.Longitude);
                var long2 = LongitudeClamp(v2.Longitude);
                var maxLng = FastMax(long1, long2);
                var minLng = FastMin(long1, long2);

                // A span wider than 180 degrees is taken to cross the antimeridian, so the
                // longitudes it covers are the ones outside [minLng, maxLng]. The intervals are
                // half-open, so a meridian through a shared vertex counts that vertex once. A
                // north-south edge (minLng == maxLng) never matches, which keeps LatitudeDistance
                // from dividing by a zero span.
                var crossesLongitude = maxLng - minLng > 180
                    ? pointClampedLongitude >= maxLng || pointClampedLongitude < minLng
                    : pointClampedLongitude < maxLng && pointClampedLongitude >= minLng;
                if (crossesLongitude &&
                    LatitudeDistance(v1, v2, pointClampedLongitude, edgeType) < point.Latitude)
                {
                    inside = !inside;
                }
            }

            // The crossing count alone is not reliable for points on the boundary, so those are
            // reported as inside too.
            return inside || IsLocationOnEdge(coordinates, point, edgeType);
        }

        /// <summary>
        /// Reports whether the point lies within 9e-9 degrees of any edge.
        /// </summary>
        private static bool IsLocationOnEdge(GeoCoordinates2D[] coordinates, GeoCoordinates2D point, GeoEdgeType edgeType)
        {
            var pointClampedLongitude = LongitudeClamp(point.Longitude);

            for (var i = 0; i < coordinates.Length; i++)
            {
                var v1 = coordinates[i];
                var v2 = coordinates[(i + 1) % coordinates.Length];

                var long1 = LongitudeClamp(v1.Longitude);
                var long2 = LongitudeClamp(v2.Longitude);

                (var maxLng, var minLng) = long1 >= long2
                    ? (long1, long2)
                    : (long2, long1);
                // A north-south edge has no longitude span to interpolate over, so it is checked
                // first. The point matches when it sits at either end's longitude and between the
                // two latitudes, all within the tolerance.
                var edgeLengthWrapped = FastAbs(LongitudeClamp(long1 - long2));
                var pointEdge1 = FastAbs(LongitudeClamp(long1 - pointClampedLongitude));
                var pointEdge2 = FastAbs(LongitudeClamp(long2 - pointClampedLongitude));

                // 9e-9 = ~1mm
                if (edgeLengthWrapped <= 9e-9 && (pointEdge1 <= 9e-9 || pointEdge2 <= 9e-9) &&
                    point.Latitude >= FastMin(v1.Latitude, v2.Latitude) - 9e-9 &&
                    point.Latitude <= FastMax(v1.Latitude, v2.Latitude) + 9e-9)
                {
                    return true;
                }

                // Same span test as the crossing count, but closed and widened by the tolerance,
                // so points exactly at a vertex longitude are caught.
                var crossesLongitude = maxLng - minLng > 180
                    ? pointClampedLongitude + 9e-9 >= maxLng || pointClampedLongitude - 9e-9 <= minLng
                    : pointClampedLongitude + 9e-9 >= minLng && pointClampedLongitude - 9e-9 <= maxLng;
                if (crossesLongitude &&
                    FastAbs(LatitudeDistance(v1, v2, pointClampedLongitude, edgeType) - point.Latitude) < 9e-9)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Bounds for a polygon that crosses the antimeridian. The minimum longitude comes from
        /// eastern-hemisphere vertices and the maximum from western ones, so the box runs east
        /// from, for example, 170 across 180 to -170, and maxLongitude ends up smaller than
        /// minLongitude. Latitudes combine both groups.
        /// </summary>
        private static void GetMinMaxAntimeridian(IEnumerable<GeoCoordinates2D> coordinates,
            out double minLatitude,
            out double minLongitude,
            out double maxLatitude,
            out double maxLongitude)
        {
            var eastern = coordinates.Where(x => x.Hemispheres.HasFlag(GeoHemispheres.Eastern)).ToArray();
            var western = coordinates.Where(x => x.Hemispheres.HasFlag(GeoHemispheres.Western)).ToArray();

            GetMinMax(eastern, out var minLatEast, out minLongitude, out var maxLatEast, out _);
            GetMinMax(western, out var minLatWest, out _, out var maxLatWest, out maxLongitude);

            maxLatitude = Compare.Max(maxLatEast, maxLatWest);
            minLatitude = Compare.Min(minLatEast, minLatWest);
        }

        /// <summary>
        /// Plain extents over the vertices. With no vertices the outputs keep their starting
        /// values: double.MaxValue for the minimums and double.MinValue for the maximums.
        /// </summary>
        private static void GetMinMax(IEnumerable<GeoCoordinates2D> coordinates,
            out double minLatitude,
            out double minLongitude,
            out double maxLatitude,
            out double maxLongitude)
        {
            minLatitude = double.MaxValue;
            minLongitude = double.MaxValue;
            maxLatitude = double.MinValue;
            maxLongitude = double.MinValue;

            foreach (var coordinate in coordinates)
            {
                var lat = coordinate.Latitude;
                var lon = coordinate.Longitude;
                if (lat < minLatitude)
                {
                    minLatitude = lat;
                }

                if (lat > maxLatitude)
                {
                    maxLatitude = lat;
                }

                if (lon < minLongitude)
                {
                    minLongitude = lon;
                }

                if (lon > maxLongitude)
                {
                    maxLongitude = lon;
                }
            }
        }

        /// <summary>
        /// Lists the corners of a latitude/longitude box clockwise: north-east, south-east,
        /// south-west, then north-west. A maxLongitude below minLongitude means the box crosses the
        /// antimeridian, and its width is measured eastward across it. Boxes 180 degrees or wider
        /// get midpoints on the south and north edges, so no edge spans 180 or more, since the
        /// crossing test reads such spans as going the other way round. For min 100 and max -20,
        /// the width is 240 and the midpoint is 220, wrapped to -140.
        /// </summary>
        public static IEnumerable<GeoCoordinates2D> GetBoundsCoordinates(double minLatitude, double maxLatitude, double minLongitude, double maxLongitude)
        {
            var crossesAntimeridian = maxLongitude < minLongitude;
            var deltaLongitude = crossesAntimeridian
                ? maxLongitude + 360 - minLongitude
                : maxLongitude - minLongitude;
            if (deltaLongitude >= 180)
            {
                var midLongitude = minLongitude + deltaLongitude / 2;
                if (midLongitude > 180)
                {
                    midLongitude -= 360;
                }

                yield return new GeoCoordinates2D(maxLatitude, maxLongitude);
                yield return new GeoCoordinates2D(minLatitude, maxLongitude);
                yield return new GeoCoordinates2D(minLatitude, midLongitude);
                yield return new GeoCoordinates2D(minLatitude, minLongitude);
                yield return new GeoCoordinates2D(maxLatitude, minLongitude);
                yield return new GeoCoordinates2D(maxLatitude, midLongitude);
            }
            else
            {
                yield return new GeoCoordinates2D(maxLatitude, maxLongitude);
                yield return new GeoCoordinates2D(minLatitude, maxLongitude);
                yield return new GeoCoordinates2D(minLatitude, minLongitude);
                yield return new GeoCoordinates2D(maxLatitude, minLongitude);
            }
        }

        /// <summary>
        /// Needs more than two vertices. ToArray copies them, so later changes to the source
        /// sequence have no effect.
        /// </summary>
        public GeoPolygon(IEnumerable<GeoCoordinates2D> coordinates)
        {
            Validate.Argument.IsCountGreaterThan(nameof(coordinates), coordinates, 2);

            _coordinates = coordinates.ToArray();

            // Rejects a vertex equal to its successor with ArgumentException.
            for (var i = 0; i < _coordinates.Length - 2; i++)
            {
                if (_coordinates[i] == _coordinates[i + 1])
                {
                    throw new ArgumentException("All adjacent points in a polygon must be distinct.");
                }
            }

            // Lazy<T> in its default mode runs each factory at most once, even under concurrent
            // access. GetBounds reads CrossesAntimeridian, which reads LineSegments, so the first
            // Bounds access fills all three.
            _lineSegments = new Lazy<GeoLineSegment2D[]>(GetLineSegments);
            _bounds = new Lazy<GeoPolygon>(GetBounds);
            _crossesAntimeridian = new Lazy<bool>(GetCrossesAntimeridian);
        }

        /// <summary>
        /// Midpoint of the bounding box's diagonal as given by GeoLineSegment2D.Middle, not the
        /// average of the vertices.
        /// </summary>
        public GeoCoordinates2D Center
        {
            get
            {
                var bounds = Bounds;
                // Takes the diagonal from the north-east corner to the south-west corner, which is
                // index 2 in the four-corner layout and index 3 in the six-vertex layout.
                var line = new GeoLineSegment2D(bounds._coordinates[0], bounds._coordinates[bounds._coordinates.Length / 2]);
                return line.Middle;
            }
        }

        public bool CrossesAntimeridian
        {
            get
            {
                return _crossesAntimeridian.Value;
            }
        }

        private bool GetCrossesAntimeridian()
        {
            // True when any edge reports that it crosses, as decided by GeoLineSegment2D.
            return LineSegments.Any(x => x.CrossesAntimeridian);
        }

        public GeoPolygon Bounds
        {
            get { return _bounds.Value; }
        }

        /// <summary>
        /// The antimeridian variant matters: a plain min/max over vertices at 170 and -170 would
        /// give a box 340 degrees wide instead of 20.
        /// </summary>
        private GeoPolygon GetBounds()
        {
            if (CrossesAntimeridian)
            {
                GetMinMaxAntimeridian(_coordinates, out var minLatitude, out var minLongitude, out var maxLatitude, out var maxLongitude);
                return new GeoPolygon(GetBoundsCoordinates(minLatitude, maxLatitude, minLongitude, maxLongitude));
            }
            else
            {
                GetMinMax(_coordinates, out var minLatitude, out var minLongitude, out var maxLatitude, out var maxLongitude);
                return new GeoPolygon(GetBoundsCoordinates(minLatitude, maxLatitude, minLongitude, maxLongitude));
            }
        }

        public bool IsPointInside([NotNull] GeoCoordinates2D point)
        {
            return IsPointInside(point, GeoEdgeType.StraightLine);
        }

        public bool IsPointInside([NotNull] GeoCoordinates2D point, [NotNull] GeoEdgeType edgeType)
        {
            // For large polygons the bounds are tested first, so most outside points are rejected
            // without visiting every edge.
            if (_coordinates.Length > BoundsCheckThreshold)
            {
                var bounds = Bounds;
                if (bounds.Coordinates.Select(x => x.Hemispheres).Distinct().IsCountEqualTo(1))
                {
                    // We can do an early bounds check, which is cheaper than iterating over each segment, because
                    // the entire polygon resides in one hemisphere.
                    GetMinMax(bounds._coordinates, out var minLatitude, out var minLongitude, out var maxLatitude, out var maxLongitude);
                    if (point.Latitude.IsOutsideExclusiveBounds(minLatitude, maxLatitude) ||
                        point.Longitude.IsOutsideExclusiveBounds(minLongitude, maxLongitude))
                    {
                        return false;
                    }
                }
                else
                {
                    // Bounds spanning several hemispheres go through the full crossing test, which
                    // handles wrapped longitudes.
                    if (!IsPointInside(bounds._coordinates, point, edgeType))
                    {
                        return false;
                    }
                }
            }
            return IsPointInside(_coordinates, point, edgeType);
        }

        public IEnumerable<GeoCoordinates2D> Coordinates
        {
            get
            {
                // Returns the stored array itself.
                return _coordinates;
            }
        }

        public IEnumerable<GeoLineSegment2D> LineSegments
        {
            get
            {
                return _lineSegments.Value;
            }
        }

        public double Perimeter
        {
            get
            {
                // Sum over every edge, including the closing one. Units follow
                // GeoLineSegment2D.Length.
                return LineSegments.Sum(x => x.Length);
            }
        }

        private GeoLineSegment2D[] GetLineSegments()
        {
            // Edge i joins vertex i to vertex i + 1, and the modulo closes the last edge back to
            // vertex 0, so a triangle yields three segments.
            return _coordinates.Select((t, i) => new GeoLineSegment2D(t, _coordinates[(i + 1) % _coordinates.Length])).ToArray();
        }

        public GeoCoordinates2D TopLeft
        {
            get
            {
                // Recomputed on every call rather than cached. Across the antimeridian the
                // westmost longitude comes from the eastern vertices, for example 170 for a shape
                // spanning 170 to -170.
                if (CrossesAntimeridian)
                {
                    GetMinMaxAntimeridian(_coordinates, out _, out var minLongitude, out var maxLatitude, out _);
                    return new GeoCoordinates2D(maxLatitude, minLongitude);
                }
                else
                {
                    GetMinMax(_coordinates, out _, out var minLongitude, out var maxLatitude, out _);
                    return new GeoCoordinates2D(maxLatitude, minLongitude);
                }
            }
        }

        public GeoCoordinates2D BottomRight
        {
            get
            {
                // Mirrors TopLeft: across the antimeridian the eastmost longitude comes from the
                // western vertices.
                if (CrossesAntimeridian)
                {
                    GetMinMaxAntimeridian(_coordinates, out var minLatitude, out _, out _, out var maxLongitude);
                    return new GeoCoordinates2D(minLatitude, maxLongitude);
                }
                else
                {
                    GetMinMax(_coordinates, out var minLatitude, out _, out _, out var maxLongitude);
                    return new GeoCoordinates2D(minLatitude, maxLongitude);
                }
            }
        }

        public double DistanceTo([NotNull] GeoCoordinates2D point, GeoEdgeType edgeType)
        {
            // Points inside or on the boundary are at distance zero. Otherwise the nearest edge
            // decides.
            if (IsPointInside(point, edgeType))
            {
                return 0;
            }

            return LineSegments.Min(x => x.DistanceTo(point));
        }

        public double DistanceTo([NotNull] GeoCoordinates2D point)
        {
            return DistanceTo(point, GeoEdgeType.StraightLine);
        }

        public GeoDistanceInfo2D DistanceInfoTo([NotNull] GeoCoordinates2D point, GeoEdgeType edgeType)
        {
            // The first edge supplies placeholder endpoints for the inside result and the starting
            // best value.
            var firstSegment = LineSegments.First();
            var coordinate1 = firstSegment.Coordinate1;
            var coordinate2 = firstSegment.Coordinate2;

            if (IsPointInside(point, edgeType))
            {
                return new GeoDistanceInfo2D(coordinate1, coordinate1, coordinate2, 0);
            }

            var best = new GeoDistanceInfo2D(coordinate1, coordinate1, coordinate2, double.MaxValue);
            // Ties do not replace the current best, so the earliest edge with the smallest
            // distance wins.
            foreach (var segment in LineSegments)
            {
                var distance = segment.DistanceInfoTo(point);
                if (distance.Distance < best.Distance)
                {
                    best = distance;
                }
            }

            return best;
        }

        /// <summary>
        /// Measures only edges, so a point deep inside a large polygon is not near.
        /// </summary>
        public bool IsPointNear([NotNull] GeoCoordinates2D point, [GreaterThan(0)] double distance)
        {
            return LineSegments.Any(x => x.DistanceTo(point) <= distance);
        }

        public bool IsPointInsideOrNear([NotNull] GeoCoordinates2D point, [GreaterThanOrEqualTo(0)] double distance)
        {
            // The bounds polygon has at most six vertices, so this nested call skips its own
            // bounds check and does not recurse further.
            if (_coordinates.Length > BoundsCheckThreshold)
            {
                var bounds = Bounds;
                if (!bounds.IsPointInsideOrNear(point, distance))
                {
                    return false;
                }
            }

            // Tests with straight-line edges.
            if (IsPointInside(point))
            {
                return true;
            }

            // A distance of zero accepts only points that are inside or on the boundary.
            return distance > 0 && IsPointNear(point, distance);
        }

        public bool IsPointOutside(GeoCoordinates2D point)
        {
            // Boundary points count as inside, so they are never outside.
            return !IsPointInside(point);
        }

        public GeoPolygon Rotate(double degrees)
        {
            return Rotate(Center, degrees);
        }

        public GeoPolygon Rotate([NotNull] GeoCoordinates2D center, double degrees)
        {
            // A zero angle returns this same instance rather than a new polygon.
            if (degrees.TolerantEquals(0, double.Epsilon))
            {
                return this;
            }

            var newCoordinates = new List<GeoCoordinates2D>();
            foreach (var coordinate in _coordinates)
            {
                // For bearing 350 and 20 degrees the new bearing is 10. For bearing 10 and -30
                // degrees it is 340.
                var bearing = center.BearingTo(coordinate);
                var distance = center.DistanceTo(coordinate);
                // Each vertex keeps its distance from the centre and has its bearing shifted. The
                // bearing is wrapped into 0 to 360, also for a negative sum.
                newCoordinates.Add(center.CoordinatesAt(((bearing + degrees) % 360 + 360) % 360, distance));
            }

            // The result is a new polygon, so the constructor's checks run again on the rotated
            // vertices.
            return new GeoPolygon(newCoordinates);
        }

        public bool Equals(GeoPolygon other)
        {
            return Equatable.Equals(this, other);
        }

        public bool EqualsMembers([NotNull] GeoPolygon other)
        {
            // Equal only for the same vertices in the same order from the same start. The same
            // ring started at another vertex is not equal.
            return Coordinates.SequenceEqual(other.Coordinates);
        }

        public override string ToString()
        {
            // Produces text such as "[a], [b], [c]", with each vertex in its own ToString form.
            return string.Join(", ", _coordinates.Select(x => $"[{x}]"));
        }

        public bool IsLocationOnEdge([NotNull] GeoCoordinates2D point, GeoEdgeType edgeType)
        {
            return IsLocationOnEdge(_coordinates, point, edgeType);
        }
    }
}
