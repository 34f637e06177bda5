/*
 * Pairs a latitude/longitude point with an altitude and provides distance and equality for the
 * combined point. Distance calls break each point into latitude, longitude and elevation and pass
 * the six numbers to one DistanceBetween overload. Equality goes through Equatable.Equals, with
 * EqualsMembers checking the 2D part and the altitude.
 */
using System;
using Geodesy;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
    public partial class GeoCoordinates3D : IEquatableEx<GeoCoordinates3D>, IEquatable<GeoCoordinates3D>
    {
        public static bool operator==(GeoCoordinates3D left, GeoCoordinates3D right)
        {
            return Equatable.Equals(left, right);
        }

        public static bool operator!=(GeoCoordinates3D left, GeoCoordinates3D right)
        {
            return !(left == right);
        }
        
        public static double DistanceBetween([NotNull] GeoCoordinates2D point1, double elevation1, [NotNull] GeoCoordinates2D point2, double elevation2)
        {
            return DistanceBetween(point1.Latitude, point1.Longitude, elevation1, point2.Latitude, point2.Longitude, elevation2);
        }

        public static double DistanceBetween([NotNull] GeoCoordinates3D point1, [NotNull] GeoCoordinates3D point2)
        {
            // Splits each 3D point into its 2D coordinates and altitude and reuses the
            // point-and-elevation overload.
            return DistanceBetween(point1.Coordinates2D, point1.Altitude, point2.Coordinates2D, point2.Altitude);
        }
        
        private static readonly GeodeticCalculator GeodeticCalculator = new GeodeticCalculator(Ellipsoid.WGS84);
        
        public GeoCoordinates3D([NotNull] GeoCoordinates2D coordinates2D, double altitude)
        {
            Coordinates2D = coordinates2D;
            Altitude = altitude;
        }

        public double Altitude { get; }
        public GeoCoordinates2D Coordinates2D { get; }

        public double DistanceTo(GeoCoordinates3D other)
        {
            return DistanceBetween(this, other);
        }

        public override bool Equals(object obj)
        {
            return Equatable.Equals(this, obj);
        }
        
        public override int GetHashCode()
        {
            // Only the 2D part is hashed because EqualsMembers lets altitudes differ by up to
            // 0.001; hashing the altitude would give points that compare equal different hashes.
            return Coordinates2D.GetHashCode();
        }

        public bool Equals(GeoCoordinates3D other)
        {
            return Equatable.Equals(this, other);
        }
        
        public bool EqualsMembers([NotNull] GeoCoordinates3D other)
        {
            // The 2D parts use GeoCoordinates2D equality; altitudes 100.0 and 100.0005 match, but
            // 100.0 and 100.002 do not.
            return Coordinates2D.Equals(other.Coordinates2D) &&
                   Altitude.TolerantEquals(other.Altitude, 0.001);
        }
    }
}
