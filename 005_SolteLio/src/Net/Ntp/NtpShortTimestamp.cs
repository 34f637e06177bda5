/*
 * Represents a 32-bit NTP short-format time counted from 1 January 1900 UTC, with the high 16 bits
 * holding seconds and the low 16 bits a fraction of a second. Conversions to and from DateTime,
 * DateTimeOffset and TimeSpan all go through the static ToTimestamp and ToDateTimeOffset helpers.
 * Arithmetic decodes to DateTimeOffset, adjusts the value, then encodes it again. Equality,
 * ordering and hashing use only the raw Timestamp value, and a raw zero stands for a missing date
 * in the nullable conversions.
 */
using System;
using System.Globalization;
using System.IO;
using SolteLio.Annotations;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Ntp
{
    [CLSCompliant(false)]
    public struct NtpShortTimestamp : IEquatable<NtpShortTimestamp>, IComparable<NtpShortTimestamp>, IBinary, IFormattable
    {
        public static readonly NtpShortTimestamp MaxValue;
        public static readonly NtpShortTimestamp MinValue;
        public static readonly DateTimeOffset ReferenceDateTime;

        public static NtpShortTimestamp operator +(NtpShortTimestamp left, TimeSpan right) => left.Add(right);

        public static bool operator ==(NtpShortTimestamp left, NtpShortTimestamp right) => left.Equals(right);

        public static explicit operator DateTime(NtpShortTimestamp value) => value.ToDateTime();

        public static explicit operator NtpShortTimestamp(TimeSpan value) => new(value);

        /// <summary>
        /// A null date maps to MinValue, and the DateTime? and DateTimeOffset? conversions below
        /// map MinValue back to null. A real time that encodes to zero therefore also reads back as
        /// null.
        /// </summary>
        public static explicit operator NtpShortTimestamp(DateTime? value) => value.HasValue ? new NtpShortTimestamp(value.Value) : MinValue;

        public static explicit operator NtpShortTimestamp(DateTimeOffset? value) => value.HasValue ? new NtpShortTimestamp(value.Value) : MinValue;

        public static implicit operator TimeSpan(NtpShortTimestamp value) => value.ToTimeSpan();

        public static explicit operator DateTimeOffset(NtpShortTimestamp value) => value.ToDateTimeOffset();

        public static explicit operator DateTime?(NtpShortTimestamp value) => value == MinValue ? null : new DateTime?(value.ToDateTime());

        public static explicit operator DateTimeOffset?(NtpShortTimestamp value) => value == MinValue ? null : new DateTimeOffset?(value.ToDateTimeOffset());

        public static bool operator >(NtpShortTimestamp left, NtpShortTimestamp right) => left.CompareTo(right) > 0;

        public static bool operator >=(NtpShortTimestamp left, NtpShortTimestamp right) => left.CompareTo(right) >= 0;

        public static bool operator !=(NtpShortTimestamp left, NtpShortTimestamp right) => !left.Equals(right);

        public static bool operator <(NtpShortTimestamp left, NtpShortTimestamp right) => left.CompareTo(right) < 0;

        public static bool operator <=(NtpShortTimestamp left, NtpShortTimestamp right) => left.CompareTo(right) <= 0;

        public static TimeSpan operator -(NtpShortTimestamp left, NtpShortTimestamp right) => left.Subtract(right);

        public static NtpShortTimestamp operator -(NtpShortTimestamp left, TimeSpan right) => left.Subtract(right);

        public static NtpShortTimestamp UtcNow => new(Time.UtcNow);

        public static NtpShortTimestamp Read([NotNull] BinaryReader reader) => new(reader);

        public static DateTime ToDateTime(uint timestamp) => ToDateTimeOffset(timestamp).DateTime;

        /// <summary>
        /// The fraction is the low 16 bits divided by 65535, so 0x00018000 decodes to 1 second plus
        /// 32768/65535, about 0.500008 s, after the 1900 reference.
        /// </summary>
        public static DateTimeOffset ToDateTimeOffset(uint timestamp) => ReferenceDateTime.AddSeconds(timestamp >> 0x10).AddSeconds((timestamp & 0xFFFFu) / 65535.0);

        public static TimeSpan ToTimeSpan(uint timestamp) => TimeSpan.FromSeconds(timestamp >> 0x10) + TimeSpan.FromSeconds((timestamp & 0xFFFF) / 65535.0);

        /// <summary>
        /// DateTimeOffset's constructor applies the local zone offset to Local and Unspecified
        /// kinds, so only a Utc-kind value is taken as UTC.
        /// </summary>
        public static uint ToTimestamp(DateTime dateTime) => ToTimestamp(new DateTimeOffset(dateTime));

        public static uint ToTimestamp(DateTimeOffset dateTime)
        {
            var timeSpan = dateTime - ReferenceDateTime;
            // Whole seconds are truncated toward zero and the remainder becomes the fraction. For
            // 90.25 s this gives (90 << 16) | 16383, which is 0x005A3FFF.
            var timeStamp = TimeSpan.FromSeconds((long)timeSpan.TotalSeconds);
            var fraction = timeSpan - timeStamp;
            // The shift happens in a 32-bit uint, so only the low 16 bits of the seconds count
            // survive, and times 65536 s or more past the reference wrap around.
            return ((uint)(long)timeStamp.TotalSeconds << 0x10) | (ushort)(fraction.TotalSeconds * 65535.0);
        }

        public NtpShortTimestamp(DateTime dateTime) => Timestamp = ToTimestamp(dateTime);

        public NtpShortTimestamp(DateTimeOffset dateTime) => Timestamp = ToTimestamp(dateTime);

        /// <summary>
        /// A TimeSpan is taken as an offset from the reference date, so ToTimeSpan returns it again
        /// up to fraction rounding.
        /// </summary>
        public NtpShortTimestamp(TimeSpan timeSpan)
            : this(ReferenceDateTime + timeSpan) { }

        private NtpShortTimestamp(BinaryReader reader)
        {
            // Reading two big-endian halves, high first, gives the same value as one big-endian
            // 32-bit read, and Write emits them in the same order.
            var high = reader.ReadBigUInt16();
            var low = reader.ReadBigUInt16();

            Timestamp = ((uint)high << 0x10) | low;
        }

        public NtpShortTimestamp(uint timestamp) => Timestamp = timestamp;

        public uint Timestamp { get; }

        [Pure]
        public NtpShortTimestamp Add(TimeSpan value) => new(ToDateTimeOffset() + value);
        [Pure]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((NtpShortTimestamp)obj);
        }
        [Pure]
        public override int GetHashCode() => Timestamp.GetHashCode();
        [Pure]
        public NtpShortTimestamp Subtract(TimeSpan value) => new(ToDateTimeOffset() - value);
        [Pure]
        public TimeSpan Subtract(NtpShortTimestamp value) => ToDateTimeOffset() - value.ToDateTimeOffset();
        [Pure]
        public DateTime ToDateTime() => ToDateTimeOffset().DateTime;
        [Pure]
        public DateTimeOffset ToDateTimeOffset() => ToDateTimeOffset(Timestamp);
        [Pure]
        public string ToString(string format) => ToDateTime().ToString(format, CultureInfo.CurrentCulture);
        [Pure]
        public override string ToString() => ToString(null, CultureInfo.CurrentCulture);
        [Pure]
        public TimeSpan ToTimeSpan() => ToTimeSpan(Timestamp);

        public int Length => 4;

        public void Write([NotNull] BinaryWriter writer)
        {
            writer.WriteBig((ushort)(Timestamp >> 0x10));
            writer.WriteBig((ushort)Timestamp);
        }

        [Pure]
        public int CompareTo(NtpShortTimestamp other)
        {
            if (Timestamp == other.Timestamp)
            {
                return 0;
            }
            return (Timestamp > other.Timestamp) ? 1 : -1;
        }

        [Pure]
        public bool Equals(NtpShortTimestamp other) => Timestamp == other.Timestamp;
        
        public string ToString(string format, IFormatProvider formatProvider) => ToDateTime().ToString(format, formatProvider);

        static NtpShortTimestamp()
        {
            // The uint constructor does not read ReferenceDateTime, so these values do not depend
            // on it being assigned first.
            MaxValue = new NtpShortTimestamp(0xFFFFFFFFu);
            MinValue = new NtpShortTimestamp(0u);
            ReferenceDateTime = new DateTimeOffset(1900, 1, 1, 0, 0, 0, TimeSpan.Zero);
        }
    }
}
