/*
 * Holds a latitude/longitude point, set once in the constructor, and provides bearing, distance
 * and destination calculations, Mercator conversion, hemisphere classification, polygon tests and
 * GPS, UTM or MGRS text. The public static overloads and the instance methods all pass plain
 * coordinates to private Core helpers, so each calculation has one implementation whatever the
 * calling style. The equality operators and both Equals overloads delegate to Equatable.Equals,
 * and EqualsMembers supplies a tolerant per-coordinate comparison. The Mercator projection and the
 * calculator are static and shared by every point.
 */
using System;
using SolteLio.Geography.Geodesy;
using Geodesy;
using PostSharp.Patterns.Contracts;
using static System.FormattableString;
using static SolteLio.Geography.GeoHemispheres;
using static SolteLio.Geography.Geodesy.UtmCoordinateExtensions;

namespace SolteLio.Geography
{
    public partial class GeoCoordinates2D : IEquatableEx<GeoCoordinates2D>, IEquatable<GeoCoordinates2D>, IFormattable
    {
        /// <summary>
        /// Number of decimal places kept when converting to or from Mercator; for example
        /// 10.123456789012345 becomes 10.1234567890123.
        /// </summary>
        public const int MercatorRounding = 13;

        public static bool operator==(GeoCoordinates2D left, GeoCoordinates2D right)
        {
            // Delegates to Equatable.Equals, so == gives the same answer as the Equals overloads
            // rather than comparing references.
            return Equatable.Equals(left, right);
        }

        public static bool operator!=(GeoCoordinates2D left, GeoCoordinates2D right)
        {
            return !(left == right);
        }

        public static double BearingBetween([NotNull] GeoCoordinates2D point1, [NotNull] GeoCoordinates2D point2)
        {
            return BearingBetweenCore(point1.Latitude, point1.Longitude, point2.Latitude, point2.Longitude);
        }

        /// <summary>
        /// Raw-coordinate form of the point overload above; both throw ArgumentException when no
        /// bearing can be computed.
        /// </summary>
        public static double BearingBetween(double latitude1, double longitude1,
            double latitude2, double longitude2)
        {
            return BearingBetweenCore(latitude1, longitude1, latitude2, longitude2);
        }

        private static double BearingBetweenCore(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            // TryBearingBetweenCore reports failure as NaN rather than by throwing; turning it
            // into an ArgumentException here means BearingBetween and BearingTo never return NaN.
            double result = TryBearingBetweenCore(latitude1, longitude1, latitude2, longitude2);
            if (double.IsNaN(result))
            {
                throw new ArgumentException($"Unable to calculate bearing from ({latitude1}, {longitude1}) to ({latitude2}, {longitude2})");
            }
            return result;
        }
        
        /// <summary>
        /// The contracts reject an invalid start point, an invalid bearing and a distance of zero
        /// or less before CoordinatesAtCore runs.
        /// </summary>
        public static GeoCoordinates2D CoordinatesAt([ValidLatitude] double latitude, [ValidLongitude] double longitude, [ValidBearing] double bearing, [GreaterThan(0L)] double distance)
        {
            return CoordinatesAtCore(latitude, longitude, bearing, distance);
        }

        public static double DistanceBetween([ValidLatitude] double latitude1, [ValidLongitude] double longitude1,
            [ValidLatitude] double latitude2, [ValidLongitude] double longitude2)
        {
            return DistanceBetweenCore(latitude1, longitude1, latitude2, longitude2);
        }
        
        public static double DistanceBetween([NotNull] GeoCoordinates2D point1, [NotNull] GeoCoordinates2D point2)
        {
            return DistanceBetweenCore(point1.Latitude, point1.Longitude, point2.Latitude, point2.Longitude);
        }
        
        /// <summary>
        /// Created once for the type on the WGS84 ellipsoid and shared by every call.
        /// </summary>
        private static readonly GeodeticCalculator GeodeticCalculator = new GeodeticCalculator(Ellipsoid.WGS84);
        /// <summary>
        /// Shared projection behind FromMercator, MercatorX and MercatorY.
        /// </summary>
        private static readonly GoogleMercatorProjection MercatorProjection = new GoogleMercatorProjection();
        
        public static GeoCoordinates2D FromLatLon([ValidLatitude] double latitude, [ValidLongitude] double longitude)
        {
            return new GeoCoordinates2D(latitude, longitude);
        }

        public static GeoCoordinates2D FromMercator(double y, double x)
        {
            // Y comes first to match the latitude-first constructor, and both results are rounded
            // to MercatorRounding places like MercatorX and MercatorY.
            return new GeoCoordinates2D(
                Math.Round(MercatorProjection.YToLatitude(y), MercatorRounding),
                Math.Round(MercatorProjection.XToLongitude(x), MercatorRounding));
        }

        public GeoCoordinates2D([ValidLatitude] double latitude, [ValidLongitude] double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public GeoHemispheres Hemispheres
        {
            get
            {
                // The ranges are inclusive, so a coordinate of 0 falls in both neighbouring
                // hemispheres: (0, 0) yields Northern, Southern, Eastern and Western, and (10, 0)
                // yields Northern, Eastern and Western. A value outside both ranges adds no flag.
                GeoHemispheres result = Unknown;
                if (Longitude.IsInsideInclusiveBounds(0d, 180d))
                {
                    result |= Eastern;
                }
                if (Longitude.IsInsideInclusiveBounds(-180d, 0d))
                {
                    result |= Western;
                }
                if (Latitude.IsInsideInclusiveBounds(0d, 90d))
                {
                    result |= Northern;
                }
                if (Latitude.IsInsideInclusiveBounds(-90d, 0d))
                {
                    result |= Southern;
                }
                // All longitudes meet at a pole, so both Eastern and Western are added whatever
                // the stored longitude; (90, 45) gives Northern, Eastern and Western.
                if (Latitude.TolerantEquals(-90, double.Epsilon) || Latitude.TolerantEquals(90, double.Epsilon))
                {
                    result |= Eastern | Western;
                }
                return result;
            }
        }

        public double Latitude { get; }

        public double Longitude { get; }

        /// <summary>
        /// Computed on every access and rounded to MercatorRounding places; MercatorY does the same
        /// for latitude.
        /// </summary>
        public double MercatorX => Math.Round(MercatorProjection.LongitudeToX(new Angle(Longitude)), MercatorRounding);

        public double MercatorY => Math.Round(MercatorProjection.LatitudeToY(new Angle(Latitude)), MercatorRounding);

        public double BearingTo([NotNull] GeoCoordinates2D other)
        {
            return BearingBetweenCore(Latitude, Longitude, other.Latitude, other.Longitude);
        }

        /// <summary>
        /// Unlike BearingTo, this returns the result of TryBearingBetweenCore as is, so a NaN
        /// reaches the caller instead of an exception.
        /// </summary>
        public double TryBearingTo([NotNull] GeoCoordinates2D point2)
        {
            return TryBearingBetweenCore(Latitude, Longitude, point2.Latitude, point2.Longitude);
        }

        /// <summary>
        /// This point is the start; the distance must be greater than zero.
        /// </summary>
        public GeoCoordinates2D CoordinatesAt([ValidBearing] double bearing, [GreaterThan(0L)] double distance)
        {
            return CoordinatesAtCore(Latitude, Longitude, bearing, distance);
        }

        public double DistanceTo([NotNull] GeoCoordinates2D other)
        {
            return DistanceBetweenCore(Latitude, Longitude, other.Latitude, other.Longitude);
        }

        public override bool Equals(object obj)
        {
            return Equatable.Equals(this, obj);
        }
        
        public override int GetHashCode()
        {
            // Hashes the exact latitude and longitude values.
            return Equatable.CombineHashCodes(Latitude.GetHashCode(), Longitude.GetHashCode());
        }

        public bool IsInside([NotNull] GeoPolygon polygon)
        {
            return polygon.IsPointInside(this);
        }
        
        public bool IsNear([NotNull] GeoPolygon polygon, [GreaterThan(0L)] double distance)
        {
            return polygon.IsPointNear(this, distance);
        }
        
        /// <summary>
        /// Accepts a distance of zero, whereas IsNear requires more than zero.
        /// </summary>
        public bool IsInsideOrNear([NotNull] GeoPolygon polygon, [GreaterThanOrEqualTo(0L)] double distance)
        {
            return polygon.IsPointInsideOrNear(this, distance);
        }
        
        public bool IsOutside([NotNull] GeoPolygon polygon)
        {
            return polygon.IsPointOutside(this);
        }

        /// <summary>
        /// Keeps the point's distance from center and adds degrees to its bearing from center,
        /// wrapped into 0 to 360.
        /// </summary>
        public GeoCoordinates2D Rotate([NotNull] GeoCoordinates2D center, double degrees)
        {
            double currentBearing = center.BearingTo(this);
            var distance = center.DistanceTo(this);
            // The double modulo maps any sum into 0 to 360 because C# % keeps the dividend's sign:
            // 350 + 20 gives 370 % 360 = 10, then (10 + 360) % 360 = 10; 10 - 30 gives -20 % 360 =
            // -20, then (-20 + 360) % 360 = 340.
            return center.CoordinatesAt(((currentBearing + degrees) % 360.0d + 360.0d) % 360.0d, distance);
        }

        public string ToGpsString()
        {
            // Invariant formatting keeps the decimal separator a dot whatever the current culture;
            // (59.9, 10.75) gives "59.9, 10.75".
            return Invariant($"{Latitude}, {Longitude}");
        }

        public string ToMgrsString()
        {
            // Projects onto UTM with WGS84, casts the result to UtmCoordinate and wraps it in an
            // MgrsCoordinate, whose ToString is the text; a new projection is built on each call.
            return new Geodesy.MgrsCoordinate(
                (UtmCoordinate)new UtmProjection(Ellipsoid.WGS84).ToEuclidian(
                    new GlobalCoordinates(new Angle(Latitude), new Angle(Longitude)))).ToString();
        }

        public string ToUtmString()
        {
            // Same UTM projection as ToMgrsString, but the text comes from the ToString2 extension
            // brought in by the static using.
            return ((UtmCoordinate)new UtmProjection(Ellipsoid.WGS84).ToEuclidian(
                new GlobalCoordinates(new Angle(Latitude), new Angle(Longitude)))).ToString2();
        }

        public bool Equals(GeoCoordinates2D other)
        {
            return Equatable.Equals(this, other);
        }

        public bool EqualsMembers([NotNull] GeoCoordinates2D other)
        {
            // Latitude and longitude must each match within 9e-09 for the points to count as
            // equal.
            return Latitude.TolerantEquals(other.Latitude, 9e-09) &&
                   Longitude.TolerantEquals(other.Longitude, 9e-09);
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // "u" or "U" gives UTM, "m" or "M" gives MGRS, and any other format, null included,
            // falls back to the GPS form; formatProvider is not used.
            switch (format)
            {
                case "u":
                case "U":
                    return ToUtmString();
                case "M":
                case "m":
                    return ToMgrsString();
                default:
                    return ToGpsString();
            }
        }
    }
}
