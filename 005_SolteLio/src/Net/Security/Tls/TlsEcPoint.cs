/*
 * Holds an encoded elliptic curve point as opaque bytes, read and written as one length-prefixed
 * vector capped at 255 bytes; the bytes are stored as given and never interpreted.
 */
using System.IO;
using SolteLio.IO;
using JetBrains.Annotations;
using NotNullAttribute = PostSharp.Patterns.Contracts.NotNullAttribute;

namespace SolteLio.Net.Security.Tls
{
    [PublicAPI]
    public class TlsEcPoint : IBinary
    {
        public static TlsEcPoint Read([NotNull] BinaryReader reader)
        {
            return new TlsEcPoint(reader);
        }

        public TlsEcPoint([NotNull] Bytes encoded)
        {
            Encoded = encoded;
        }

        public TlsEcPoint([NotNull] BinaryReader reader)
        {
            Encoded = reader.ReadVectorBytes(MaxPointLength);
        }

        public Bytes Encoded { get; }

        public void Write([NotNull] BinaryWriter writer)
        {
            writer.WriteVector(Encoded, MaxPointLength);
        }

        public const int MaxPointLength = 255;

        public static readonly int PointVectorLength = TlsVectors.GetVariableLength(MaxPointLength);

        /// <summary>
        /// Prefix size plus payload, so a 65-byte encoding gives PointVectorLength + 65.
        /// </summary>
        public int Length => PointVectorLength + Encoded.Length;
    }
}
