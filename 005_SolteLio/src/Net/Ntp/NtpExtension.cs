/*
 * Reads and writes one NTP extension field. The field is a big-endian 16-bit type, then a 16-bit
 * length that counts the four header bytes, then the value bytes.
 */
using System;
using System.IO;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Ntp
{
    public class NtpExtension : IBinary
    {
        public static NtpExtension Read([NotNull] BinaryReader reader)
        {
            return new NtpExtension(reader);
        }


        private NtpExtension(BinaryReader reader)
        {
            Type = reader.ReadBigUInt16();
            Length = reader.ReadBigUInt16();
            // Anything under 4 cannot even cover the header; a length of 8 leaves 4 value bytes to
            // read.
            if (Length < 4)
                throw new InvalidDataException("Invalid extension length: " + Length);
            Value = Bytes.Read(reader, Length - 4);
        }


        public int Type { get; }

        public Bytes Value { get; }


        public void Write([NotNull] BinaryWriter writer)
        {
            writer.WriteBig((ushort)Type);
            // Writes the length that was read, not one recomputed from Value.
            writer.WriteBig((ushort)Length);
            writer.Write(Value);
        }

        public int Length { get; }
    }
}
