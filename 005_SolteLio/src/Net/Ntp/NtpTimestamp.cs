/*
 * Wraps a 64-bit NTP value whose upper 32 bits count whole seconds since 1900-01-01 UTC and whose
 * lower 32 bits hold the fraction of a second, scaled by uint.MaxValue. Conversions to and from
 * DateTime, DateTimeOffset and TimeSpan all go through the static ToTimestamp and
 * ToDateTimeOffset(ulong) pair. Arithmetic decodes to DateTimeOffset, applies the change and
 * re-encodes. Equality and ordering use only the raw Timestamp. The wire form is 8 bytes, high
 * word first, each word big-endian, read by the private reader constructor and written by Write.
 */
using System;
using System.Globalization;
using System.IO;
using SolteLio.Annotations;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Ntp
{
    /// <summary>
    /// Represents a 64-bit NTP timestamp.
    /// </summary>
    [CLSCompliant(false)]
    public struct NtpTimestamp : IEquatable<NtpTimestamp>, IComparable<NtpTimestamp>, IBinary, IFormattable
    {
        public static readonly NtpTimestamp MaxValue = new NtpTimestamp(ulong.MaxValue);
        /// <summary>
        /// Zero doubles as the "no value" marker: the nullable conversions map null to MinValue and
        /// MinValue back to null.
        /// </summary>
        public static readonly NtpTimestamp MinValue = new NtpTimestamp(0);
        /// <summary>
        /// Both conversion directions measure from this UTC instant, so the encoding is independent
        /// of the local zone.
        /// </summary>
        public static readonly DateTimeOffset ReferenceDateTime = new DateTimeOffset(1900, 1, 1, 0, 0, 0, TimeSpan.Zero);

        public static NtpTimestamp operator +(NtpTimestamp left, TimeSpan right) { return left.Add(right); }

        public static bool operator ==(NtpTimestamp left, NtpTimestamp right) { return left.Equals(right); }

        public static explicit operator DateTime(NtpTimestamp value) { return value.ToDateTime(); }

        public static explicit operator DateTimeOffset(NtpTimestamp value) { return value.ToDateTimeOffset(); }

        public static implicit operator DateTimeOffset?(NtpTimestamp value)
        {
            // A timestamp of exactly the 1900 reference instant encodes to zero, so it converts to
            // null rather than to that date.
            return value != MinValue ? value.ToDateTimeOffset() : (DateTimeOffset?) null;
        }

        public static implicit operator NtpTimestamp(DateTimeOffset? value)
        {
            return value != null ? new NtpTimestamp(value.Value) : MinValue;
        }

        public static explicit operator NtpTimestamp(DateTime? value) { return value != null ? new NtpTimestamp(value.Value) : MinValue; }

        public static explicit operator DateTime?(NtpTimestamp value) { return value != MinValue ? value.ToDateTime() : (DateTime?) null; }

        public static explicit operator TimeSpan(NtpTimestamp value) { return value.ToTimeSpan(); }

        public static explicit operator NtpTimestamp(TimeSpan value) { return new NtpTimestamp(value); }

        public static bool operator >(NtpTimestamp left, NtpTimestamp right) { return left.CompareTo(right) > 0; }

        public static bool operator >=(NtpTimestamp left, NtpTimestamp right) { return left.CompareTo(right) >= 0; }

        public static bool operator !=(NtpTimestamp left, NtpTimestamp right) { return !left.Equals(right); }

        public static bool operator <(NtpTimestamp left, NtpTimestamp right) { return left.CompareTo(right) < 0; }

        public static bool operator <=(NtpTimestamp left, NtpTimestamp right) { return left.CompareTo(right) <= 0; }

        public static TimeSpan operator -(NtpTimestamp left, NtpTimestamp right) { return left.Subtract(right); }

        public static NtpTimestamp operator -(NtpTimestamp left, TimeSpan right) { return left.Subtract(right); }
        public static NtpTimestamp UtcNow => new NtpTimestamp(Time.UtcNow);

        public static NtpTimestamp Read([NotNull] BinaryReader reader)
        {
            var timestamp = new NtpTimestamp(reader);
            return timestamp;
        }

        public static DateTime ToDateTime(ulong timestamp) { return ToDateTimeOffset(timestamp).DateTime; }

        public static DateTimeOffset ToDateTimeOffset(ulong timestamp)
        {
            // The high word adds whole seconds and the low word adds its share of uint.MaxValue;
            // for example 0x0000000180000000 gives 1 + 0x80000000/0xFFFFFFFF ≈ 1.5 s, i.e.
            // 1900-01-01 00:00:01.5.
            return ReferenceDateTime.AddSeconds((double) (timestamp >> 32)).AddSeconds((timestamp & 0xFFFFFFFF) / (double) uint.MaxValue);
        }

        public static TimeSpan ToTimeSpan(ulong timestamp)
        {
            // Decoded the same way as ToDateTimeOffset, but as a span rather than an instant.
            return TimeSpan.FromSeconds((double) (timestamp >> 32)) + TimeSpan.FromSeconds((timestamp & 0xFFFFFFFF) / (double) uint.MaxValue);
        }

        /// <summary>
        /// The DateTimeOffset constructor takes its offset from the DateTime's Kind, so Local and
        /// Unspecified values are treated as local time before conversion.
        /// </summary>
        public static ulong ToTimestamp(DateTime dateTime) { return ToTimestamp(new DateTimeOffset(dateTime)); }

        public static ulong ToTimestamp(DateTimeOffset dateTime)
        {
            var difference = dateTime - ReferenceDateTime;
            // Truncates toward zero to split whole seconds from the remainder.
            var seconds = TimeSpan.FromSeconds((long) difference.TotalSeconds);
            var decimalseconds = difference - seconds;
            // Fraction is scaled by uint.MaxValue and truncated; a difference of 1.5 s gives
            // seconds 1 and 0.5 × 4294967295 = 2147483647.5 → 0x7FFFFFFF, so the result is
            // 0x000000017FFFFFFF.
            return ((ulong) seconds.TotalSeconds << 32) | (uint) (decimalseconds.TotalSeconds * UInt32.MaxValue);
        }

        public NtpTimestamp(ulong timestamp) { Timestamp = timestamp; }

        public NtpTimestamp(DateTime dateTime) { Timestamp = ToTimestamp(dateTime); }

        public NtpTimestamp(DateTimeOffset dateTime) { Timestamp = ToTimestamp(dateTime); }

        private NtpTimestamp(BinaryReader reader)
        {
            var high = reader.ReadBigUInt32();
            var low = reader.ReadBigUInt32();
            // The first word read becomes the seconds half, matching the order Write emits.
            Timestamp = ((ulong) high << 32) | low;
        }

        /// <summary>
        /// The span is taken as an offset from the 1900 reference, so TimeSpan.Zero encodes to
        /// MinValue.
        /// </summary>
        public NtpTimestamp(TimeSpan timeSpan) : this(ReferenceDateTime + timeSpan) { }
        public ulong Timestamp { get; }

        [Pure]
        public NtpTimestamp Add(TimeSpan value) { return new NtpTimestamp(ToDateTimeOffset() + value); }

        [Pure]
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            // Unboxes only a boxed NtpTimestamp; any other type yields null and returns false.
            var other = obj as NtpTimestamp?;
            if (other == null) return false;
            if (obj.GetType() != GetType()) return false;
            return Equals(other.GetValueOrDefault());
        }

        [Pure]
        public override int GetHashCode() { return Timestamp.GetHashCode(); }

        [Pure]
        public NtpTimestamp Subtract(TimeSpan value) { return new NtpTimestamp(ToDateTimeOffset() - value); }

        /// <summary>
        /// Both sides are decoded first, so the span is computed on DateTimeOffset values rather
        /// than on raw counts.
        /// </summary>
        [Pure]
        public TimeSpan Subtract(NtpTimestamp value) { return ToDateTimeOffset() - value.ToDateTimeOffset(); }

        [Pure]
        public DateTime ToDateTime() { return ToDateTimeOffset().DateTime; }

        [Pure]
        public DateTimeOffset ToDateTimeOffset() { return ToDateTimeOffset(Timestamp); }

        [Pure]
        public string ToString(string format) { return ToDateTime().ToString(format, CultureInfo.CurrentCulture); }

        /// <summary>
        /// A null format gives DateTime's default pattern in the current culture.
        /// </summary>
        [Pure]
        public override string ToString() { return ToString(null, CultureInfo.CurrentCulture); }

        [Pure]
        public TimeSpan ToTimeSpan() { return ToTimeSpan(Timestamp); }
        public int Length => 8;

        public void Write([NotNull] BinaryWriter writer)
        {
            // Seconds word first, then the fraction word, each big-endian, for 8 bytes in total as
            // Length reports.
            writer.WriteBig((uint) (Timestamp >> 32));
            writer.WriteBig((uint) Timestamp);
        }

        [Pure]
        public int CompareTo(NtpTimestamp other)
        {
            if (Timestamp == other.Timestamp) return 0;
            // Unsigned comparison of the packed value orders by seconds first and fraction second.
            return Timestamp <= other.Timestamp ? -1 : 1;
        }

        [Pure]
        public bool Equals(NtpTimestamp other) { return Timestamp == other.Timestamp; }

        public string ToString(string format, IFormatProvider formatProvider) { return ToDateTime().ToString(format, formatProvider); }
    }
}
