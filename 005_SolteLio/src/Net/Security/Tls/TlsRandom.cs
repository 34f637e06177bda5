/*
 * Holds the 32-byte hello random value: a 4-byte big-endian Unix timestamp followed by 28 random
 * bytes. It can be read from a stream, generated from the current UTC time and a random number
 * generator, or built from given parts. It is written back in the same layout.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using SolteLio.IO;
using SolteLio.Security.Cryptography;
using DebuggerStepThroughAttribute = System.Diagnostics.DebuggerStepThroughAttribute;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsRandom : IBinary, IEquatableEx<TlsRandom>
    {
        public const int Length = 32;
        public const int RandomLength = 28;

        public static bool operator ==(TlsRandom left, TlsRandom right) => Equatable.Equals(left, right);

        public static bool operator !=(TlsRandom left, TlsRandom right) => !(left == right);

        public static TlsRandom Read([NotNull] BinaryReader reader) => new TlsRandom(reader);

        public TlsRandom([NotNull] BinaryReader reader)
        {
            // Reads the big-endian 32-bit timestamp and then exactly RandomLength (28) bytes,
            // matching the layout that Write produces.
            Timestamp = new UnixTimestamp(reader.ReadBigUInt32());
            Random = Bytes.Read(reader, RandomLength);
        }

        /// <summary>
        /// Draws its bytes from the shared generator TlsCipherSuite.DefaultRng.
        /// </summary>
        public TlsRandom()
            : this(TlsCipherSuite.DefaultRng)
        {
        }

        public TlsRandom([NotNull] RandomNumberGenerator rng)
        {
            Timestamp = new UnixTimestamp(Time.UtcNow);
            Random = new Bytes(rng.GetBytes(RandomLength));
        }

        public TlsRandom(UnixTimestamp timestamp, [NotNull] Bytes random)
        {
            Timestamp = timestamp;
            Random = random;
        }

        public Bytes Random { get; }

        public UnixTimestamp Timestamp { get; }

        public override bool Equals(object obj) => Equatable.Equals(this, obj);

        public override int GetHashCode() => Equatable.CombineHashCodes(Random.GetHashCode(), Timestamp.GetHashCode());

        public void Write([NotNull] BinaryWriter writer)
        {
            // The timestamp is cast to a 32-bit unsigned value and written big-endian. Those 4
            // bytes plus the 28 random bytes make up Length = 32.
            writer.WriteBig((uint) Timestamp.Timestamp);
            writer.Write(Random);
        }

        int IBinary.Length => Length;

        public bool Equals(TlsRandom other) => Equatable.Equals(this, other);

        /// <summary>
        /// Equality requires both the random bytes and the timestamp to match, and GetHashCode
        /// combines the same two members.
        /// </summary>
        public bool EqualsMembers([NotNull] TlsRandom other) => Random == other.Random && Timestamp == other.Timestamp;
    }
}
