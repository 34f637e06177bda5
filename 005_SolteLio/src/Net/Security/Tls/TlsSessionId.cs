/*
 * Represents a TLS session identifier of at most 32 bytes, with equality, ordering and hashing all
 * based on its byte content. It can be read from a stream, wrapped around given bytes, or filled
 * with 32 random bytes from a supplied or default generator. Serialization uses a vector with a
 * one-byte length prefix.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using SolteLio.IO;
using SolteLio.Security.Cryptography;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsSessionId : IBinary, IEquatableEx<TlsSessionId>, IComparableEx<TlsSessionId>
    {
        public const int MaxLength = 32;

        public static readonly TlsSessionId Empty = new TlsSessionId(Bytes.Empty);

        /// <summary>
        /// 32 fits in one byte, so this is 1.
        /// </summary>
        public static readonly int VectorLength = TlsVectors.GetVariableLength(MaxLength);


        public static bool operator ==(TlsSessionId left, TlsSessionId right)
        {
            return Equatable.Equals(left, right);
        }

        public static bool operator >(TlsSessionId left, TlsSessionId right)
        {
            return Comparable.GreaterThan(left, right);
        }

        public static bool operator >=(TlsSessionId left, TlsSessionId right)
        {
            // Built from < rather than its own comparison, and <= below likewise negates >.
            return !(left < right);
        }

        public static bool operator !=(TlsSessionId left, TlsSessionId right)
        {
            return !(left == right);
        }

        public static bool operator <(TlsSessionId left, TlsSessionId right)
        {
            return Comparable.LessThan(left, right);
        }

        public static bool operator <=(TlsSessionId left, TlsSessionId right)
        {
            return !(left > right);
        }


        public static TlsSessionId Read([NotNull] BinaryReader reader)
        {
            return new TlsSessionId(reader);
        }


        public TlsSessionId([NotNull] BinaryReader reader)
        {
            // Reads the length prefix and then that many bytes, passing 32 as the maximum length.
            Bytes = reader.ReadVectorBytes(MaxLength);
        }

        public TlsSessionId([NotNull] Bytes bytes)
        {
            // Caps caller-supplied bytes at 32; a zero-length value passes, as Empty relies on.
            Validate.Argument.IsLessThanOrEqualTo(nameof(bytes) + "." + nameof(Bytes.Length), bytes.Length, MaxLength);

            Bytes = bytes;
        }

        public TlsSessionId() : this(TlsCipherSuite.DefaultRng)
        {
        }

        public TlsSessionId([NotNull] RandomNumberGenerator rng)
        {
            // Always fills the full 32 bytes rather than a shorter length.
            Bytes = new Bytes(rng.GetBytes(MaxLength));
        }


        public Bytes Bytes { get; }


        public override bool Equals(object obj)
        {
            return Equatable.Equals<TlsSessionId>(this, obj);
        }

        public override int GetHashCode()
        {
            // Hashes only the bytes, in line with EqualsMembers, which compares only the bytes.
            return Bytes.GetHashCode();
        }

        public void Write([NotNull] BinaryWriter writer)
        {
            writer.WriteVector(Bytes, MaxLength);
        }

        /// <summary>
        /// One prefix byte plus the content; a full 32-byte identifier gives 33.
        /// </summary>
        public int Length => VectorLength + Bytes.Length;


        public int CompareTo(TlsSessionId other)
        {
            return Comparable.CompareTo(this, other);
        }

        public int CompareMembersTo([NotNull] TlsSessionId other)
        {
            return Bytes.CompareTo(other.Bytes);
        }

        public bool Equals(TlsSessionId other)
        {
            return Equatable.Equals(this, other);
        }

        public bool EqualsMembers([NotNull] TlsSessionId other)
        {
            // Two identifiers are equal exactly when the byte comparison returns zero.
            return CompareMembersTo(other) == 0;
        }
    }
}
