/*
 * Models an immutable segment between two geographic coordinates and answers distance,
 * intersection, length, bearing, midpoint, antimeridian and rotation queries about it.
 * Point-to-segment distance goes through the nested Point3D. Each coordinate becomes a unit
 * vector, and a bisection search along the great-circle arc finds the nearest point, which is
 * turned back into latitude/longitude and measured with GeoCoordinates2D.DistanceTo. Intersection
 * instead treats latitude and longitude as flat x/y values and solves the two line equations. The
 * endpoints are set once in the constructor, and every derived property is recomputed on each
 * access.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
    public class GeoLineSegment2D : IEquatableEx<GeoLineSegment2D>, IEquatable<GeoLineSegment2D>
    {
        public static double DistanceBetween(
            [NotNull] GeoCoordinates2D start,
            [NotNull] GeoCoordinates2D end,
            [NotNull] GeoCoordinates2D point
            )
        {
            var retVal = DistanceInfoBetween(start, end, point).Distance;
            return retVal;
        }

        public static GeoDistanceInfo2D DistanceInfoBetween(
            GeoCoordinates2D start,
            GeoCoordinates2D end,
            GeoCoordinates2D point)
        {
            // The three coordinates are converted to unit vectors, so the search runs on the
            // sphere rather than on raw degrees.
            var startSpherical = new Point3D(start);
            var endSpherical = new Point3D(end);
            var pointSpherical = new Point3D(point);
            var closest = pointSpherical.ClosestPoint(startSpherical, endSpherical);
            // The nearest point comes back as geographic coordinates, and the reported distance is
            // measured between it and the query point.
            var closestCoordinates = closest.ToGeo();
            var distance = closestCoordinates.DistanceTo(point);
            var retVal = new GeoDistanceInfo2D(closestCoordinates, start, end, distance);
            return retVal;
        }

        /// <summary>
        /// Solves start1 + t·d1 = start2 + u·d2 in the flat latitude/longitude plane, with latitude
        /// as x and longitude as y. For (0,0)-(2,2) against (0,2)-(2,0): s = -8, t = -4/-8 = 0.5, u
        /// = 0.5, so it returns true.
        /// </summary>
        internal static bool Intersects(
            double line1StartLatitude,
            double line1StartLongitude,
            double line1EndLatitude,
            double line1EndLongitude,
            double line2StartLatitude,
            double line2StartLongitude,
            double line2EndLatitude,
            double line2EndLongitude
            )
        {
            var x1 = line1EndLatitude - line1StartLatitude;
            var y1 = line1EndLongitude - line1StartLongitude;
            var x2 = line2EndLatitude - line2StartLatitude;
            var y2 = line2EndLongitude - line2StartLongitude;
            // s is the cross product of the two direction vectors. When it is near zero the
            // segments are parallel or collinear, and the method reports no intersection even if
            // collinear segments overlap.
            var s = x1 * y2 - x2 * y1;
            if (s.TolerantEquals(0))
            {
                return false;
            }

            var x3 = line1StartLatitude - line2StartLatitude;
            var y3 = line1StartLongitude - line2StartLongitude;

            // t is the position along the first segment and u the position along the second. Both
            // bounds are inclusive, so segments that only touch at an endpoint count as
            // intersecting.
            var t = (x2 * y3 - y2 * x3) / s;
            if (t < 0 || t > 1)
            {
                return false;
            }

            var u = (x1 * y3 - y1 * x3) / s;
            if (u < 0 || u > 1)
            {
                return false;
            }

            return true;
        }

        private class Point3D
        {
            private double _x;
            private double _y;
            private double _z;

            /// <summary>
            /// Standard spherical-to-Cartesian conversion onto the unit sphere, with z along the
            /// polar axis.
            /// </summary>
            public Point3D(GeoCoordinates2D point)
            {
                var latRads = Deg2Rad(point.Latitude);
                var lonRads = Deg2Rad(point.Longitude);
                var cosLat = Math.Cos(latRads);
                _x = cosLat * Math.Cos(lonRads);
                _y = cosLat * Math.Sin(lonRads);
                _z = Math.Sin(latRads);
            }

            private Point3D()
                : this(0, 0, 0)
            {
            }

            private Point3D(double x, double y, double z)
            {
                _x = x;
                _y = y;
                _z = z;
            }

            public GeoCoordinates2D ToGeo()
            {
                // Asin(_z) is only valid for unit-length vectors. Atan2 returns a longitude in the
                // range -180 to 180.
                var latRads = Math.Asin(_z);
                var lonRads = Math.Atan2(_y, _x);
                return new GeoCoordinates2D(Rad2Deg(latRads), Rad2Deg(lonRads));
            }

            /// <summary>
            /// Bisection on the arc between the two points. Each pass halves the arc at result and
            /// compares the quarter points mid and temp against this point. The half whose quarter
            /// point lies nearer is kept, which assumes the distance along the arc has a single
            /// minimum.
            /// </summary>
            public Point3D ClosestPoint(Point3D startArg, Point3D endArg)
            {
                // The tolerance is one unit of the WGS84 semi-major axis expressed as an angle in
                // radians.
                var distTolerance = 1.0 / global::Geodesy.Ellipsoid.WGS84.SemiMajorAxis;

                var start = new Point3D();
                var end = new Point3D();
                // The arguments are copied so that narrowing the interval never changes the
                // caller's points.
                start.AssignFrom(startArg);
                end.AssignFrom(endArg);

                var result = new Point3D();
                var mid = new Point3D();
                var temp = new Point3D();

                const int MaxIterations = 50;
                for (var i = 0; i < MaxIterations; ++i)
                {
                    MidPoint(start, end, result);
                    MidPoint(start, result, mid);
                    MidPoint(result, end, temp);
                    var distMid = DistanceTo(mid);
                    var distTemp = DistanceTo(temp);

                    // The search stops once both quarter points are equally far away within the
                    // tolerance. If that never happens, the 50-iteration cap returns the last
                    // midpoint, after the interval has shrunk by up to 2^50.
                    if (Math.Abs(distMid - distTemp) < distTolerance)
                    {
                        return result;
                    }

                    if (distMid < distTemp)
                    {
                        end.AssignFrom(result);
                    }
                    else
                    {
                        start.AssignFrom(result);
                    }
                }

                return result;
            }

            private double DotProduct(Point3D other)
            {
                var retVal = (_x * other._x) + (_y * other._y) + (_z * other._z);
                return retVal;
            }

            /// <summary>
            /// Normalising the averaged vector projects the chord midpoint back onto the sphere,
            /// giving the midpoint of the great-circle arc.
            /// </summary>
            private static void MidPoint(Point3D p1, Point3D p2, Point3D dest)
            {
                dest._x = (p1._x + p2._x) / 2.0;
                dest._y = (p1._y + p2._y) / 2.0;
                dest._z = (p1._z + p2._z) / 2.0;
                var len = Math.Sqrt(dest._x * dest._x + dest._y * dest._y + dest._z * dest._z);

                // Antipodal inputs average to the zero vector, which cannot be normalised, so dest
                // is left at the origin.
                if (len.TolerantEquals(0))
                {
                    dest._x = dest._y = dest._z = 0.0;
                    return;
                }

                dest._x /= len;
                dest._y /= len;
                dest._z /= len;
            }

            /// <summary>
            /// The arc angle in radians between two unit vectors. The upper clamp keeps rounding
            /// above 1 from producing NaN in Acos.
            /// </summary>
            private double DistanceTo(Point3D other)
            {
                var angle = Math.Acos(Math.Min(1.0, DotProduct(other)));
                return angle;
            }

            private void AssignFrom(Point3D other)
            {
                _x = other._x;
                _y = other._y;
                _z = other._z;
            }

            private static double Deg2Rad(double d)
            {
                var retVal = Math.PI * d / 180.0;
                return retVal;
            }

            private static double Rad2Deg(double r)
            {
                var retVal = 180.0 * r / Math.PI;
                return retVal;
            }
        }

        public GeoLineSegment2D(
            [NotNull] GeoCoordinates2D coordinate1,
            [NotNull] GeoCoordinates2D coordinate2)
        {
            // Coordinates that compare equal with == are rejected, because a segment needs two
            // distinct endpoints.
            if (coordinate1 == coordinate2)
            {
                throw new ArgumentException("A line segment must be defined by two distinct points.");
            }

            Coordinate1 = coordinate1;
            Coordinate2 = coordinate2;
        }

        public double DistanceTo(
            [NotNull] GeoCoordinates2D point
            )
        {
            var retVal = DistanceInfoBetween(Coordinate1, Coordinate2, point).Distance;
            return retVal;
        }

        public GeoDistanceInfo2D DistanceInfoTo(
            [NotNull] GeoCoordinates2D point
            )
        {
            var retVal = DistanceInfoBetween(Coordinate1, Coordinate2, point);
            return retVal;
        }

        public bool Intersects(
            [NotNull] GeoLineSegment2D line
            )
        {
            var retVal = Intersects(
                             Coordinate1.Latitude,
                             Coordinate1.Longitude,
                             Coordinate2.Latitude,
                             Coordinate2.Longitude,
                             line.Coordinate1.Latitude,
                             line.Coordinate1.Longitude,
                             line.Coordinate2.Latitude,
                             line.Coordinate2.Longitude);
            return retVal;
        }

        public GeoCoordinates2D Coordinate1 { get; }

        public GeoCoordinates2D Coordinate2 { get; }

        public double Length => GeoCoordinates2D.DistanceBetween(Coordinate1, Coordinate2);

        public double Bearing => GeoCoordinates2D.BearingBetween(Coordinate1, Coordinate2);

        public GeoCoordinates2D Middle
        {
            get
            {
                var heading = Coordinate1.BearingTo(Coordinate2);
                // The middle is found by travelling half the length from Coordinate1 along its
                // initial bearing toward Coordinate2.
                var middle = Coordinate1.CoordinatesAt(heading, Length / 2.0);
                return middle;
            }
        }

        public bool CrossesAntimeridian
        {
            get
            {
                var coordinate1East = Coordinate1.Hemispheres.HasFlag(GeoHemispheres.Eastern);
                var coordinate2East = Coordinate2.Hemispheres.HasFlag(GeoHemispheres.Eastern);

                // Only segments whose endpoints lie in different east/west hemispheres can cross.
                if (coordinate1East != coordinate2East)
                {
                    var bearing12 = Coordinate1.BearingTo(Coordinate2);

                    // An eastern start heading east, with a bearing strictly between 0 and 180,
                    // must pass 180° to reach the western end. For example, starting at longitude
                    // 170 and ending at -170 gives a bearing near 90, so the result is true.
                    if (coordinate1East && (bearing12 > 0) && (bearing12 < 180))
                    {
                        return true;
                    }
                    else if (coordinate2East && (bearing12 > 180) && (bearing12 < 360))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public GeoLineSegment2D Rotate(
            double degrees)
        {
            // Rotates about the segment's own middle, so the midpoint stays roughly in place.
            var retVal = Rotate(Middle, degrees);
            return retVal;
        }

        public GeoLineSegment2D Rotate(
            [NotNull] GeoCoordinates2D center,
            double degrees)
        {
            // Each endpoint keeps its distance from the centre while its bearing from the centre
            // is shifted by the given degrees. A NaN bearing is replaced with 0, giving
            // CoordinatesAt a usable heading.
            var start1 = center.BearingTo(Coordinate1);
            if (Double.IsNaN(start1)) start1 = 0;
            var dist1 = center.DistanceTo(Coordinate1);
            // The bearing is wrapped into 0 to 360, so 10 + (-30) gives 340.
            var rotated1 = center.CoordinatesAt(((start1 + degrees) % 360.0 + 360.0) % 360.0, dist1);
            var start2 = center.BearingTo(Coordinate2);
            if (Double.IsNaN(start2)) start2 = 0;
            var dist2 = center.DistanceTo(Coordinate2);
            var rotated2 = center.CoordinatesAt(((start2 + degrees) % 360.0 + 360.0) % 360.0, dist2);
            // The result goes through the constructor, so rotated endpoints that compare equal
            // throw ArgumentException.
            var retVal = new GeoLineSegment2D(rotated1, rotated2);
            return retVal;
        }

        public bool Equals(GeoLineSegment2D other)
        {
            return this.Equals<GeoLineSegment2D>(other);
        }

        /// <summary>
        /// The comparison is order-sensitive, so a segment with its endpoints swapped is not equal
        /// to the original.
        /// </summary>
        public bool EqualsMembers(
            [NotNull] GeoLineSegment2D other
            )
        {
            return
                Coordinate1.Equals(other.Coordinate1) &&
                Coordinate2.Equals(other.Coordinate2);
        }
    }
}
