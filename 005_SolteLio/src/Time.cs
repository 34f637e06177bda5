using System;

namespace SolteLio
{
    /// <summary>
    /// A static utility class for getting and validating time.
    /// </summary>
    public static class Time
    {
        /// <summary>
        /// Gets the current time, including the correct offset (time zone).
        /// </summary>
        public static DateTimeOffset Now
        {
            // Built from UtcNow so that replacing the time source also changes Now.
            get
            {
                var localOffset = DateTimeOffset.Now.Offset;
                // The offset comes from the real system clock, not the time source, so it follows
                // the local zone even when UtcNow is faked.
                return new DateTimeOffset(UtcNow.DateTime + localOffset, localOffset);
            }
        }

        /// <summary>
        /// Gets the current time in UTC.
        /// </summary>
        public static DateTimeOffset UtcNow => TimeSource.Current.UtcNow;
    }
}
