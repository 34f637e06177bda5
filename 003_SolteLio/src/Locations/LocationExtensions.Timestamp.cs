using System;
using Android.Locations;
namespace SolteLio.Locations
{
    public static partial class LocationExtensions
    {
        /// <summary>
        /// Location.Time is the fix's UTC wall-clock time in milliseconds since the Unix epoch.
        /// </summary>
        private static DateTimeOffset GetTimestamp( Location instance ) => ReferenceDateTimeOffset.AddMilliseconds( instance.Time );
    }
}
