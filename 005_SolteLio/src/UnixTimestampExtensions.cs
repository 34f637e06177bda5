namespace SolteLio
{
    /// <summary>
    /// Extension forms of the <see cref="UnixTimestamp"/> conversions.
    /// </summary>
    public static class UnixTimestampExtensions
    {
        /// <summary>
        /// Converts a number of seconds since 1970-01-01T00:00:00Z to a <see cref="DateTimeOffset"/>.
        /// </summary>
        public static DateTimeOffset ToDateTimeOffset(this long timestamp) => UnixTimestamp.ToDateTimeOffset(timestamp);

        /// <summary>
        /// Converts to the number of seconds since 1970-01-01T00:00:00Z.
        /// </summary>
        public static long ToTimestamp(this DateTimeOffset dateTime) => UnixTimestamp.ToTimestamp(dateTime);
    }
}
