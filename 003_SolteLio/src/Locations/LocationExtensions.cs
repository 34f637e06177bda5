/*
 * Adapts Android Location objects to the app's GeoLocation, copying optional fields only when the
 * platform reports them present.
 */
using System;
using Android.Locations;
using SolteLio.Geography;
namespace SolteLio.Locations
{
    public static partial class LocationExtensions
    {
        /// <summary>
        /// ElapsedRealtimeNanos counts nanoseconds since boot, and dividing by 100 gives TimeSpan
        /// ticks. For example, 1,500,000,000 ns becomes 15,000,000 ticks, or 1.5 seconds.
        /// </summary>
        public static TimeSpan GetElapsedRealtime( [NotNull] this Location instance ) =>
        TimeSpan.FromTicks( instance.ElapsedRealtimeNanos / 100 );

        public static GeoLocation ToGeoLocation( [NotNull] this Location instance ) => ToGeoLocation( instance, null );
        public static GeoLocation ToGeoLocation( [NotNull] this Location instance, string provider )
        {
            // The Has* flags guard each optional value, so an absent altitude, bearing, accuracy
            // or speed becomes null instead of the platform's zero.
            var builder = new GeoLocationBuilder
                          {
                              Altitude = instance.HasAltitude ? instance.Altitude : null,
                              Bearing = instance.HasBearing ? instance.Bearing : null,
                              HorizontalAccuracy = instance.HasAccuracy ? instance.Accuracy : null,
                              Latitude = instance.Latitude,
                              Longitude = instance.Longitude,
                              Speed = instance.HasSpeed ? instance.Speed : null,
                              Timestamp = TimeSource.AdjustSystemTime( GetTimestamp( instance ) ),
                              Provider = provider
                          };

            return builder.ToLocation();
        }

        /// <summary>
        /// The Unix epoch, in UTC.
        /// </summary>
        private static readonly DateTimeOffset ReferenceDateTimeOffset = new DateTimeOffset( 1970, 1, 1, 0, 0, 0, TimeSpan.Zero );
    }
}
