/*
 * Represents a protocol version as a major and minor byte pair. It can be read from and written to
 * a binary stream as two bytes, compared, and used as a key. Ordering and equality both go through
 * CompareMembersTo, which ranks by major and then minor, so the operators, Equals and CompareTo
 * agree with each other.
 */
using System;
using System.IO;
using SolteLio.IO;
using DebuggerStepThroughAttribute = System.Diagnostics.DebuggerStepThroughAttribute;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsProtocolVersion : IBinary, IEquatableEx<TlsProtocolVersion>, IComparableEx<TlsProtocolVersion>
    {
        public const int Length = 2;

        public static readonly TlsProtocolVersion V12 = new TlsProtocolVersion(3, 3);

        private readonly byte _major;

        private readonly byte _minor;

        public static bool operator ==(TlsProtocolVersion left, TlsProtocolVersion right) => Equatable.Equals(left, right);

        public static bool operator >(TlsProtocolVersion left, TlsProtocolVersion right) => Comparable.GreaterThan(left, right);

        /// <summary>
        /// &gt;= and &lt;= are built by negating &lt; and &gt;, so they depend on those two being
        /// consistent for the same pair.
        /// </summary>
        public static bool operator >=(TlsProtocolVersion left, TlsProtocolVersion right) => !(left < right);

        public static bool operator !=(TlsProtocolVersion left, TlsProtocolVersion right) => !(left == right);

        public static bool operator <(TlsProtocolVersion left, TlsProtocolVersion right) => Comparable.LessThan(left, right);

        public static bool operator <=(TlsProtocolVersion left, TlsProtocolVersion right) => !(left > right);

        /// <summary>
        /// Currently the same instance as V12, version 3.3.
        /// </summary>
        public static TlsProtocolVersion Latest => V12;

        public static TlsProtocolVersion Read([NotNull] BinaryReader reader) => new TlsProtocolVersion(reader);

        /// <summary>
        /// The contracts keep both values in 0..255, so the byte casts below never truncate.
        /// </summary>
        public TlsProtocolVersion([Bounded(0, byte.MaxValue)] int major, [Bounded(0, byte.MaxValue)] int minor)
        {
            _major = (byte) major;
            _minor = (byte) minor;
        }

        /// <summary>
        /// Reads major and then minor, the same order Write uses, so a written version reads back
        /// equal.
        /// </summary>
        public TlsProtocolVersion([NotNull] BinaryReader reader)
        {
            _major = reader.ReadByte();
            _minor = reader.ReadByte();
        }

        public int Major => _major;

        public int Minor => _minor;

        public override bool Equals(object obj) => Equatable.Equals(this, obj);

        public override int GetHashCode() => Equatable.CombineHashCodes(_major.GetHashCode(), _minor.GetHashCode());

        public void Write([NotNull] BinaryWriter writer)
        {
            writer.Write(_major);
            writer.Write(_minor);
        }

        int IBinary.Length => 2;

        public int CompareTo(TlsProtocolVersion other) => Comparable.CompareTo(this, other);

        public int CompareMembersTo([NotNull] TlsProtocolVersion other)
        {
            int? num = Comparable.Compare(_major, other._major);
            // Majors decide first; only when that comparison yields no value do the minors decide,
            // and a missing result there counts as 0. For example, comparing 3.1 with 3.3 falls
            // through to the minors, 1 against 3.
            return num.HasValue ? num.GetValueOrDefault() : Comparable.Compare(_minor, other._minor).GetValueOrDefault();
        }

        public bool Equals(TlsProtocolVersion other) => Equatable.Equals(this, other);

        /// <summary>
        /// Equality is defined as a zero comparison, so two instances with the same bytes are equal
        /// and also hash alike through the combined byte hashes.
        /// </summary>
        public bool EqualsMembers([NotNull] TlsProtocolVersion other) => CompareMembersTo(other) == 0;
    }
}
