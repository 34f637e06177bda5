/*
 * Converts between the XML geoloc payload XGeoLocation and the GeoLocation domain value, in both
 * directions. Only twelve fields cross over: altitude, bearing, both accuracies, latitude,
 * longitude, speed, timestamp, level, floor, room and provider. Area, address text, description,
 * uri and the other XML-only elements are not carried.
 */
using SolteLio.Geography;
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.UserLocation.Domain {
    public static class GeoLocationExtensions {
        public static GeoLocation ToLocation([NotNull] this XGeoLocation value) {
            // Latitude, Longitude and Timestamp are checked before the .Value reads below. A
            // missing one then gives an argument error named like value.Latitude, not an
            // InvalidOperationException from the empty nullable.
            Validate.Argument.IsNotNull($"{nameof(value)}.{nameof(XGeoLocation.Latitude)}", value.Latitude);
            Validate.Argument.IsNotNull($"{nameof(value)}.{nameof(XGeoLocation.Longitude)}", value.Longitude);
            Validate.Argument.IsNotNull($"{nameof(value)}.{nameof(XGeoLocation.Timestamp)}", value.Timestamp);

            return new GeoLocationBuilder {
                Altitude = value.Altitude,
                Bearing = value.Bearing,
                HorizontalAccuracy = value.HorizontalAccuracy,
                VerticalAccuracy = value.VerticalAccuracy,
                Latitude = value.Latitude.Value,
                Longitude = value.Longitude.Value,
                Speed = value.Speed,
                Timestamp = value.Timestamp.Value,
                Level = value.Level,
                Floor = value.Floor,
                Room = value.Room,
                Provider = value.Provider
            }.ToLocation();
        }

        /// <summary>
        /// This direction does no validation; the coordinates and timestamp are assigned straight
        /// into the nullable XML properties.
        /// </summary>
        public static XGeoLocation ToXLocation([NotNull] this GeoLocation value) {
            return new XGeoLocation {
                Altitude = value.Altitude,
                Bearing = value.Bearing,
                HorizontalAccuracy = value.HorizontalAccuracy,
                VerticalAccuracy = value.VerticalAccuracy,
                Latitude = value.Latitude,
                Longitude = value.Longitude,
                Speed = value.Speed,
                Timestamp = value.Timestamp,
                Level = value.Level,
                Floor = value.Floor,
                Room = value.Room,
                Provider = value.Provider
            };
        }
    }
}
