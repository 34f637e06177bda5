/*
 * Holds a mutable copy of every GeoLocation field so a caller can change some of them and get a
 * new immutable GeoLocation. GeoLocation.Build creates one from an existing location, hands it to
 * the caller's action, then calls ToLocation.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
    [ExcludeForNotNull]
    public class GeoLocationBuilder
    {
        /// <summary>
        /// Starts empty: Latitude and Longitude are 0, Timestamp is default and the nullable fields
        /// are null.
        /// </summary>
        public GeoLocationBuilder()
        {
        }

        /// <summary>
        /// Copies all twelve fields, so a Build action only changes the ones it sets.
        /// </summary>
        public GeoLocationBuilder([NotNull] GeoLocation location)
        {
            Latitude = location.Latitude;
            Longitude = location.Longitude;
            Timestamp = location.Timestamp;
            Altitude = location.Altitude;
            Bearing = location.Bearing;
            HorizontalAccuracy = location.HorizontalAccuracy;
            VerticalAccuracy = location.VerticalAccuracy;
            Speed = location.Speed;
            Level = location.Level;
            Floor = location.Floor;
            Provider = location.Provider;
            Room = location.Room;
        }

        public double? Altitude { get; set; }

        public double? Bearing { get; set; }

        public string Floor { get; set; }

        public double? HorizontalAccuracy { get; set; }

        public double Latitude { get; set; }

        public int? Level { get; set; }

        public double Longitude { get; set; }

        public string Provider { get; set; }

        public string Room { get; set; }

        public double? Speed { get; set; }

        public DateTimeOffset Timestamp { get; set; }

        public double? VerticalAccuracy { get; set; }

        public GeoLocation ToLocation()
        {
            // Arguments follow the GeoLocation constructor's order, and its latitude and longitude
            // contracts are checked here, not in the setters.
            return new GeoLocation(Latitude, Longitude, Timestamp, Altitude, Bearing, HorizontalAccuracy, VerticalAccuracy, Speed, Level, Floor, Room, Provider);
        }
    }
}
