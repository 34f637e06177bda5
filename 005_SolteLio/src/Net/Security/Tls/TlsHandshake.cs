/*
 * Parses and serializes handshake messages laid out as one type byte, a three-byte big-endian body
 * length, then the body. Readers build instances, GetLength peeks at a raw header, and Write with
 * ToRecord produce the wire form inside a Handshake record.
 */
using System;
using System.IO;
using System.Text;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsHandshake : IBinary
    {
        public const int HeaderLength = 4;
        public const int LengthOffset = 1;

        public static TlsHandshake FromRecord([NotNull] TlsRecord plaintext)
        {
            Validate.Argument.IsEqualTo($"{nameof(plaintext)}.{nameof(plaintext.Type)}", plaintext.Type, TlsRecordType.Handshake);

            // Only one handshake message is parsed from the fragment; any bytes after it are left
            // unread.
            using (var reader = plaintext.Fragment.CreateReader())
                return new TlsHandshake(reader);
        }

        public static int GetLength([NotNull] Bytes bytes)
        {
            Validate.Argument.IsGreaterThanOrEqualTo($"{nameof(bytes)}.{nameof(bytes.Length)}", bytes.Length, HeaderLength);

            // A leading zero widens the 24-bit field to 32 bits; for header bytes 16 00 01 02 the
            // result is 258, the body length without the header.
            var lengthBytes = new byte[] { 0, bytes[LengthOffset], bytes[LengthOffset + 1], bytes[LengthOffset + 2] };

            var length = ByteOrderConverter.FromBig(BitConverter.ToInt32(lengthBytes, 0));

            return length;
        }

        public static TlsHandshake Read([NotNull] BinaryReader reader) => new TlsHandshake(reader);

        public TlsHandshake(TlsHandshakeType type, [NotNull] Bytes body)
        {
            Type = type;
            Body = body;
        }

        public TlsHandshake([NotNull] BinaryReader reader)
        {
            Type = (TlsHandshakeType)reader.ReadByte();

            var lengthBytes = new byte[] { 0, reader.ReadByte(), reader.ReadByte(), reader.ReadByte() };

            var length = ByteOrderConverter.FromBig(BitConverter.ToInt32(lengthBytes, 0));

            Body = Bytes.Read(reader, length);
        }

        public Bytes Body { get; }

        public TlsHandshakeType Type { get; }

        public TlsRecord ToRecord(TlsProtocolVersion protocolVersion) =>
            new TlsRecord(TlsRecordType.Handshake, protocolVersion, this.ToBytes());

        public void Write([NotNull] BinaryWriter writer)
        {
            writer.Write((byte)Type);
            // Writes only bytes 1 to 3 of the big-endian 32-bit length, dropping the high byte so
            // the field matches the three bytes the reader constructor expects.
            writer.Write(BitConverter.GetBytes(ByteOrderConverter.FromBig(Body.Length)), LengthOffset, HeaderLength - LengthOffset);
            writer.Write(Body);
        }

        /// <summary>
        /// Total encoded size; a 12-byte body gives 16.
        /// </summary>
        public int Length => HeaderLength + Body.Length;
    }
}
