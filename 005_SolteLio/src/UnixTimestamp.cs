using System;

namespace SolteLio
{
    /// <summary>
    /// Represents the number of seconds that have elapsed since 1970-01-01T00:00:00Z.
    /// </summary>
    public struct UnixTimestamp : IEquatableEx<UnixTimestamp>, IComparableEx<UnixTimestamp>
    {
        /// <summary>
        /// MaxValue and MinValue cannot be turned into dates: AddSeconds on them throws
        /// ArgumentOutOfRangeException, so ToString, ToDateTime and ToTimeSpan throw too.
        /// </summary>
        public static readonly UnixTimestamp MaxValue = new UnixTimestamp(Int64.MaxValue);
        public static readonly UnixTimestamp MinValue = new UnixTimestamp(Int64.MinValue);
        /// <summary>
        /// Offset zero, so every conversion is anchored to UTC.
        /// </summary>
        public static readonly DateTimeOffset ReferenceDateTime = new DateTimeOffset(1970, 1, 1, 0, 0, 0, TimeSpan.Zero);
        
        public static UnixTimestamp UtcNow => new UnixTimestamp(Time.UtcNow);
        
        /// <summary>
        /// Converts a Unix timestamp to a <see cref="DateTime"/>.
        /// </summary>
        /// <param name="timestamp">The number of seconds that have elapsed since 1970-01-01T00:00:00Z.</param>
        /// <returns>The date and time represented by <paramref name="timestamp"/>.</returns>
        public static DateTime ToDateTime(Int64 timestamp) => ToDateTimeOffset(timestamp).DateTime;

        /// <summary>
        /// Converts a Unix timestamp to a <see cref="DateTime"/>?.
        /// </summary>
        /// <param name="timestamp">The number of seconds that have elapsed since 1970-01-01T00:00:00Z.</param>
        /// <returns>The date and time represented by <paramref name="timestamp"/>, or null if the <paramref name="timestamp"/> is null.</returns>
        public static DateTime? ToDateTime(Int64? timestamp) => ToDateTimeOffset(timestamp)?.DateTime;

        /// <summary>
        /// Converts a Unix timestamp to a <see cref="DateTimeOffset"/>.
        /// </summary>
        /// <param name="timestamp">The number of seconds that have elapsed since 1970-01-01T00:00:00Z.</param>
        /// <returns>The date and time represented by <paramref name="timestamp"/>.</returns>
        public static DateTimeOffset ToDateTimeOffset(Int64 timestamp) => ReferenceDateTime.AddSeconds(timestamp);

        /// <summary>
        /// Converts a Unix timestamp to a <see cref="DateTimeOffset"/>?.
        /// </summary>
        /// <param name="timestamp">The number of seconds that have elapsed since 1970-01-01T00:00:00Z.</param>
        /// <returns>The date and time represented by <paramref name="timestamp"/>, or null if the <paramref name="timestamp"/> is null.</returns>
        public static DateTimeOffset? ToDateTimeOffset(Int64? timestamp) => timestamp == null ? (DateTimeOffset?)null : ReferenceDateTime.AddSeconds(timestamp.Value);

        /// <summary>
        /// Converts a DateTime to a Unix timestamp.
        /// </summary>
        /// <param name="dateTime">The date and time to convert.</param>
        /// <returns>The number of seconds that have elapsed since 1970-01-01T00:00:00Z represented by <paramref name="dateTime"/>.</returns>
        public static Int64 ToTimestamp(DateTime dateTime) => ToTimestamp(new DateTimeOffset(dateTime));

        /// <summary>
        /// Converts a DateTimeOffset to a Unix timestamp.
        /// </summary>
        /// <param name="dateTime">The date and time to convert.</param>
        /// <returns>The number of seconds that have elapsed since 1970-01-01T00:00:00Z represented by <paramref name="dateTime"/>.</returns>
        public static Int64 ToTimestamp(DateTimeOffset dateTime) => (Int64)(dateTime - ReferenceDateTime).TotalSeconds;
        
        /// <summary>
        /// Any Int64 is accepted; conversion to dates succeeds only within DateTimeOffset's range.
        /// </summary>
        public UnixTimestamp(Int64 timestamp)
        {
            Timestamp = timestamp;
        }

        /// <summary>
        /// new DateTimeOffset(DateTime) uses the local offset for Local and Unspecified kinds, so
        /// an Unspecified value is read as local time, not UTC.
        /// </summary>
        public UnixTimestamp(DateTime dateTime)
        {
            Timestamp = ToTimestamp(dateTime);
        }

        public UnixTimestamp(DateTimeOffset dateTime)
        {
            // Fractional seconds are truncated toward zero: 1.9 s after the epoch gives 1, and 1.9
            // s before gives -1, not -2.
            Timestamp = ToTimestamp(dateTime);
        }

        /// <summary>
        /// 90 seconds of span gives timestamp 90; sub-second parts are dropped by the truncating
        /// conversion.
        /// </summary>
        public UnixTimestamp(TimeSpan timeSpan) : this(ReferenceDateTime + timeSpan)
        {
        }
        
        public Int64 Timestamp { get; }

        public override bool Equals(object obj) => Equatable.Equals(this, obj);

        /// <summary>
        /// Hashes only Timestamp, which matches CompareMembersTo comparing only Timestamp.
        /// </summary>
        public override int GetHashCode() => Timestamp.GetHashCode();
        
        /// <summary>
        /// Converts the current Unix timestamp to a <see cref="DateTime"/>.
        /// </summary>
        public DateTime ToDateTime() => ToDateTimeOffset().DateTime;
        
        /// <summary>
        /// Converts the current Unix timestamp to a <see cref="DateTimeOffset"/>.
        /// </summary>
        public DateTimeOffset ToDateTimeOffset() => ToDateTimeOffset(Timestamp);
        
        /// <summary>
        /// Formats a DateTime of kind Unspecified that holds UTC time.
        /// </summary>
        public override string ToString() => ToDateTime().ToStringInvariant();
        
        /// <summary>
        /// Converts the current Unix timestamp to a <see cref="TimeSpan"/> since 1970-01-01T00:00:00Z.
        /// </summary>
        public TimeSpan ToTimeSpan() => ToDateTimeOffset() - ReferenceDateTime;

        public static bool operator ==(UnixTimestamp left, UnixTimestamp right) => Equatable.Equals(left, right);
        public static bool operator >(UnixTimestamp left, UnixTimestamp right) => Comparable.GreaterThan(left, right);
        /// <summary>
        /// Defined through &lt; and &gt;, so all four comparisons stay consistent with
        /// CompareMembersTo.
        /// </summary>
        public static bool operator >=(UnixTimestamp left, UnixTimestamp right) => !(left < right);
        public static bool operator !=(UnixTimestamp left, UnixTimestamp right) => !(left == right);
        public static bool operator <(UnixTimestamp left, UnixTimestamp right) => Comparable.LessThan(left, right);
        public static bool operator <=(UnixTimestamp left, UnixTimestamp right) => !(left > right);
        public int CompareTo(UnixTimestamp other) => Comparable.CompareTo(this, other);

        public bool Equals(UnixTimestamp other) => Equatable.Equals(this, other);

        public bool EqualsMembers(UnixTimestamp other) =>
            CompareMembersTo(other) == 0;

        /// <summary>
        /// Ordering and equality both rest on Timestamp alone.
        /// </summary>
        public int CompareMembersTo(UnixTimestamp other) => Timestamp.CompareTo(other.Timestamp);
    }
}
