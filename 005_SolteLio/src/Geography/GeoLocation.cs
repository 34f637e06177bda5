using System;
using System.Collections.Generic;
using Geodesy;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
    /// <summary>
    ///     Represents a simple lat-long GeoLocation. Provide distance calculations via the DistanceTo2D and DistanceTo3D methods.
    /// </summary>
    [SensitiveInformation(InformationSensitivity.GeoLocation)]
    [ExcludeForNotNull]
    public class GeoLocation : IEquatableEx<GeoLocation>
    {
        /// <summary>
        /// Only latitude and longitude are range-checked; the other values are stored as given, and
        /// null means not reported.
        /// </summary>
        public GeoLocation([ValidLatitude] double latitude, [ValidLongitude] double longitude,
            DateTimeOffset timestamp, double? altitude, double? bearing, double? horizontalAccuracy,
            double? verticalAccuracy, double? speed, int? level, string floor, string room, string provider)
        {
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = timestamp;
            Altitude = altitude;
            Bearing = bearing;
            HorizontalAccuracy = horizontalAccuracy;
            VerticalAccuracy = verticalAccuracy;
            Speed = speed;
            Level = level;
            Floor = floor;
            Room = room;
            Provider = provider;
        }

        /// <summary> Relative altitude above orthometric height. </summary>
        public double? Altitude { get; }

        /// <summary> Bearing measured in degrees clockwise from north. </summary>
        public double? Bearing { get; }

        /// <summary> Level inside complex building (eg street, floor) </summary>
        public string Floor { get; }

        /// <summary> The horizontal accuracy in meters. </summary>
        public double? HorizontalAccuracy { get; }

        /// <summary> Latitude coordinate </summary>
        public double Latitude { get; }

        /// <summary> Indoor/Outdoor level </summary>
        public int? Level { get; }

        /// <summary> Longitude coordinate </summary>
        public double Longitude { get; }

        /// <summary> Source of location </summary>
        public string Provider { get; }

        /// <summary> Room (eg Apartment, Office, Stall number, Classroom, Restroom identifier) </summary>
        public string Room { get; }

        /// <summary> Ground speed at time of fix </summary>
        public double? Speed { get; }

        /// <summary> Time at the location. Stored as a DateTimeOffset type for platform independence. </summary>
        public DateTimeOffset Timestamp { get; }

        /// <summary>
        ///     Estimated accuracy of reported altitude in meters (95%) relative to the
        ///     WGS 84 reference ellipsoid.
        /// </summary>
        public double? VerticalAccuracy { get; }

        /// <summary>
        /// Returns a new fix and leaves this one unchanged; the builder starts as a copy of every
        /// member, so the action only sets what should differ.
        /// </summary>
        public GeoLocation Build([NotNull] Action<GeoLocationBuilder> buildAction)
        {
            var builder = new GeoLocationBuilder(this);

            buildAction(builder);

            // The constructor contracts run here, so a latitude or longitude set out of range in
            // the action fails at this point, not inside the action.
            return builder.ToLocation();
        }

        /// <summary>
        ///     Returns the distance in kilometers between this GeoLocation and another GeoLocation (calculated using an ellipsoid
        ///     and
        ///     the GeoCoordinates2D.DistanceBetween method only uses Latitude and Longitude.
        /// </summary>
        /// <param name="other"> The other GeoLocation to calculate the distance to. </param>
        /// <returns> A double representing the number of kilometers between this GeoLocaton and the other GeoLocation. </returns>
        /// <seealso cref="DistanceTo3D" />
        public double DistanceTo2D(GeoLocation other)
        {
            return DistanceBetween2D(this, other);
        }

        /// <summary>
        ///     Returns the distance in kilometers between this GeoLocation and another GeoLocation (calculated using an ellipsoid
        ///     and
        ///     the GeoCoordinates3D.DistanceBetween method. This method also includes altitude which may or may not be relevent
        ///     for each GeoLocation.
        /// </summary>
        /// <param name="other"> The other GeoLocation to calculate the distance to. </param>
        /// <returns> A double representing the number of kilometers between this GeoLocaton and the other GeoLocation. </returns>
        /// <seealso cref="DistanceTo2D" />
        public double DistanceTo3D(GeoLocation other)
        {
            return DistanceBetween3D(this, other);
        }

        /// <summary>
        /// Equality is by value across all members, the timestamp included, so the same place at
        /// another time is a different fix.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equatable.Equals(this, obj);
        }

        public override int GetHashCode()
        {
            // Must hash exactly the members compared in EqualsMembers, or equal fixes could land
            // in different hash buckets; a null member adds 0.
            return Equatable.CombineHashCodes(Latitude.GetHashCode(),
                Longitude.GetHashCode(),
                Timestamp.GetHashCode(),
                Altitude?.GetHashCode() ?? 0,
                Bearing?.GetHashCode() ?? 0,
                HorizontalAccuracy?.GetHashCode() ?? 0,
                VerticalAccuracy?.GetHashCode() ?? 0,
                Speed?.GetHashCode() ?? 0,
                Level?.GetHashCode() ?? 0,
                Floor?.GetHashCodeOrdinal() ?? 0,
                Room?.GetHashCodeOrdinal() ?? 0,
                Provider?.GetHashCodeOrdinal() ?? 0);
        }

        /// <summary>
        ///     Converts a GeoLocation to a new GeoCoordinates2D. Does not copy over additional GeoLocation properties like
        ///     altitude.
        /// </summary>
        /// <returns> A GeoCoordinates2D instance wrapping the Latitude and Longitude data contained in this GeoLocation. </returns>
        public GeoCoordinates2D ToCoordinates2D()
        {
            return new GeoCoordinates2D(Latitude, Longitude);
        }

        /// <summary>
        ///     Converts a GeoLocation to a new GeoCoordinates3D. Will also copy over Longitude, Latitude and Altitude from
        ///     the source GeoLocation.
        /// </summary>
        /// <returns> A GeoCoordinates3D instance wrapping the Latitude, Longitude and Altitude data contained in this GeoLocation. </returns>
        public GeoCoordinates3D ToCoordinates3D()
        {
            // A missing altitude becomes 0, so the 3D coordinate cannot tell "unknown" from sea
            // level.
            return new GeoCoordinates3D(ToCoordinates2D(), Altitude ?? 0);
        }

        /// <returns> A string version of this location especially useful for debugging logs. </returns>
        public override string ToString()
        {
            // Formatted with the invariant culture so logged numbers use a dot separator whatever
            // the machine's locale.
            return Culture.Invariant($"Latitude: {Latitude}, Longitude: {Longitude}, Level: {Level}, Horizontal Accuracy: {HorizontalAccuracy}, Timestamp: {Timestamp}, Provider: {Provider}");
        }

        public bool Equals(GeoLocation other)
        {
            return Equatable.Equals(this, other);
        }

        public bool EqualsMembers([NotNull] GeoLocation other)
        {
            // Doubles compare with Equals, so NaN equals NaN and two fixes read from the same
            // source match, but values that differ only by rounding do not.
            return other.Latitude.Equals(Latitude)
                   && other.Longitude.Equals(Longitude)
                   && other.Timestamp.Equals(Timestamp)
                   && other.Altitude.Equals(Altitude)
                   && other.Bearing.Equals(Bearing)
                   && other.HorizontalAccuracy.Equals(HorizontalAccuracy)
                   && other.VerticalAccuracy.Equals(VerticalAccuracy)
                   && other.Speed.Equals(Speed)
                   && other.Level.Equals(Level)
                   && EqualityComparer<string>.Default.Equals(other.Floor, Floor)
                   && EqualityComparer<string>.Default.Equals(other.Room, Room)
                   && EqualityComparer<string>.Default.Equals(other.Provider, Provider);
        }

        /// <summary>
        /// Delegates to Equatable so that two null operands are equal and a null on one side is
        /// unequal, instead of comparing references.
        /// </summary>
        public static bool operator ==(GeoLocation left,
            GeoLocation right)
        {
            return Equatable.Equals(left, right);
        }

        public static bool operator !=(GeoLocation left,
            GeoLocation right)
        {
            // Defined through == so the two operators can never disagree.
            return !(left == right);
        }

        /// <summary>
        ///     Calculate the distance between two GeoLocations using a fast ellipsoid approximation method. Using the method
        ///     GeoCoordinates2D.DistanceBetween will convert this method returns the distance in kilometers
        /// </summary>
        /// <param name="location1"> The first location. </param>
        /// <param name="location2"> The second location. </param>
        /// <returns> The distance between the two GeoLocations in kilometers. </returns>
        public static double DistanceBetween2D([NotNull] GeoLocation location1, [NotNull] GeoLocation location2)
        {
            // Uses only latitude and longitude; altitude and indoor level have no effect on the
            // result.
            return GeoCoordinates2D.DistanceBetween(location1.Latitude, location1.Longitude, location2.Latitude,
                location2.Longitude);
        }

        /// <summary>
        ///     Calculates the distance in kilometers between two GeoLocations using a fast ellipsoid approximation method.
        ///     If the coordinate system of the locations is 2D then use DistanceBetween2D instead.
        /// </summary>
        /// <param name="location1"> The first GeoLocation. </param>
        /// <param name="location2"> The second GeoLocation. </param>
        /// <returns> A double representing the number of kilometers between the two locations. </returns>
        public static double DistanceBetween3D(
            [NotNull] GeoLocation location1,
            [NotNull] GeoLocation location2)
        {
            // Missing altitudes count as 0, so if only one fix has an altitude the whole altitude
            // enters the distance as a vertical gap; with neither set this should match the 2D
            // result.
            return GeoCoordinates3D.DistanceBetween(location1.Latitude, location1.Longitude,
                location1.Altitude ?? 0, location2.Latitude, location2.Longitude, location2.Altitude ?? 0);
        }
    }
}
