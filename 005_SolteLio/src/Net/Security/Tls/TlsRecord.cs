/*
 * Models one TLS record, made of a one-byte content type, a protocol version and a fragment, along
 * with the size limits for plaintext, compressed and ciphertext fragments. A record is either
 * built from its parts or parsed from a BinaryReader, and Write emits the same fields in the same
 * order with the length big-endian. GetLength reads the fragment length from a raw header buffer
 * before the full record is parsed.
 */
using System;
using System.IO;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsRecord : IBinary
    {
        /// <summary>
        /// The header is 5 bytes: type (1), version (2) and fragment length (2), so the length
        /// field starts at offset 3.
        /// </summary>
        public const int HeaderLength = TypeLength + sizeof(ushort) + sizeof(ushort);
        public const int LengthOffset = TypeLength + sizeof(ushort);
        public const int MaxCiphertextFragmentLength = MaxFragmentLength;
        public const int MaxCiphertextRecordLength = HeaderLength + MaxCiphertextFragmentLength;
        public const int MaxCompressedFragmentLength = MaxPlaintextFragmentLength + 1024;
        public const int MaxCompressedRecordLength = HeaderLength + MaxCompressedFragmentLength;
        /// <summary>
        /// 16384 + 2048 = 18432 bytes, the largest fragment this constructor accepts.
        /// </summary>
        public const int MaxFragmentLength = MaxPlaintextFragmentLength + 2048;
        public const int MaxPlaintextFragmentLength = 16 * 1024;
        public const int MaxPlaintextRecordLength = HeaderLength + MaxPlaintextFragmentLength;
        public const int MaxRecordLength = MaxCiphertextRecordLength;
        public const int TypeLength = sizeof(byte);
        public const int TypeOffset = 0;

        public static int GetLength([NotNull] byte[] buffer)
        {
            // At least 5 bytes are required so that both length bytes at offset 3 exist.
            Validate.Argument.IsGreaterThanOrEqualTo("buffer.Length", buffer.Length, HeaderLength);

            // The result counts only fragment bytes and excludes the 5-byte header.
            var length = ByteOrderConverter.FromBig(BitConverter.ToUInt16(buffer, LengthOffset));

            return length;
        }

        public static TlsRecord Read([NotNull] BinaryReader reader)
        {
            var record = new TlsRecord(reader);

            return record;
        }

        public TlsRecord(TlsRecordType type, TlsProtocolVersion protocolVersion, [NotNull] Bytes fragment)
        {
            Validate.Argument.IsLessThanOrEqualTo("fragment.Length", fragment.Length, MaxFragmentLength);

            Type = type;
            ProtocolVersion = protocolVersion;
            Fragment = fragment;
        }

        public TlsRecord([NotNull] BinaryReader reader)
        {
            Type = (TlsRecordType)reader.ReadByte();
            ProtocolVersion = TlsProtocolVersion.Read(reader);
            var length = reader.ReadBigUInt16();
            Fragment = Bytes.Read(reader, length);
        }

        public Bytes Fragment { get; }
        public TlsProtocolVersion ProtocolVersion { get; }
        public TlsRecordType Type { get; }

        public void Write([NotNull] BinaryWriter writer)
        {
            writer.Write((byte)Type);
            writer.Write(ProtocolVersion);
            // The value fits in 16 bits because built fragments are capped at 18432 and parsed
            // lengths were read as 16 bits.
            writer.WriteBig((ushort)Fragment.Length);
            writer.Write(Fragment);
        }

        /// <summary>
        /// This is the byte count Write emits, for example 5 + 100 = 105 for a 100-byte fragment.
        /// </summary>
        public int Length => HeaderLength + Fragment.Length;
    }
}
