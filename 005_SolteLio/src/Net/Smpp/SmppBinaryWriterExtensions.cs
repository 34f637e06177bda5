using System.IO;
using System.Text;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    /// <summary>
    /// Writes the SMPP field types that <see cref="BinaryWriter"/> has no method for.
    /// </summary>
    public static class SmppBinaryWriterExtensions
    {
        /// <summary>
        /// Writes a C-Octet String: the ASCII bytes of value and a terminating zero. Null or empty
        /// writes the zero alone, the SMPP NULL value.
        /// </summary>
        public static void WriteCOctetString([NotNull] this BinaryWriter writer, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                writer.Write(Encoding.ASCII.GetBytes(value));
            }
            writer.Write((byte)0);
        }
    }
}
