/*
 * Reads and writes one SMPP optional parameter as tag, length and value: a big-endian 16-bit tag,
 * a big-endian 16-bit length, then that many value bytes.
 */
using System.IO;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    using IO;

    public class SmppOptionalParameter : IBinary
    {
        public static SmppOptionalParameter Read([NotNull] BinaryReader reader)
        {
            return new SmppOptionalParameter(reader);
        }

        public SmppOptionalParameter([NotNull] BinaryReader reader)
        {
            Tag = (SmppOptionalParameterTag)reader.ReadBigInt16();
            // Casting through ushort reads the length as unsigned, so 0xFFFF means 65535 bytes
            // rather than -1.
            int length = (ushort)reader.ReadBigInt16();
            Value = Bytes.Read(reader, length);
        }

        public SmppOptionalParameter(SmppOptionalParameterTag tag, [NotNull] Bytes value)
        {
            Tag = tag;
            Value = value;
        }

        public SmppOptionalParameterTag Tag { get; }

        public Bytes Value { get; }

        public void Write([NotNull] BinaryWriter writer)
        {
            writer.WriteBig((short)Tag);
            // The written length is derived from Value rather than stored separately, so it
            // follows whatever bytes Value holds.
            writer.WriteBig((short)Length);
            BinaryWriterExtensions.Write(writer, Value);
        }

        public int Length
        {
            get { return Value.Length; }
        }
    }
}
