/*
 * Reads length-prefixed vectors from a BinaryReader in the style of TLS: ReadVectorLength decodes
 * the big-endian length header, and ReadVectorBytes then reads exactly that many bytes.
 */
using System;
using System.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public static class BinaryReaderExtensions
    {
        public static Bytes ReadVectorBytes([NotNull] this BinaryReader reader, [GreaterThan(0)] int maxLength)
        {
            Bytes readVector = Bytes.Read(reader, ReadVectorLength(reader, maxLength));
            return readVector;
        }

        public static int ReadVectorLength([NotNull] this BinaryReader reader, [GreaterThan(0)] int maxLength)
        {
            int lengthBytes    = TlsVectors.GetVariableLength(maxLength);
            var headerBytes    = new byte[4];
            int fourMinusBytes = 4 - lengthBytes;

            // The header bytes fill the tail of the four-byte buffer. A two-byte header 01 02
            // becomes 00 00 01 02, which FromBig reads as 258.
            for (int i = fourMinusBytes; i < 4; i++)
            {
                headerBytes[i] = reader.ReadByte();
            }

            int length = ByteOrderConverter.FromBig(BitConverter.ToInt32(headerBytes, 0));
            return length;
        }
    }
}
