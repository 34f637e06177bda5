using System.IO;
using System.Text;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    /// <summary>
    /// Reads the SMPP field types that <see cref="BinaryReader"/> has no method for.
    /// </summary>
    public static class SmppBinaryReaderExtensions
    {
        /// <summary>
        /// Reads a C-Octet String: ASCII bytes up to and including a terminating zero, which is
        /// dropped. A lone zero (the SMPP NULL value) gives string.Empty.
        /// </summary>
        public static string ReadCOctectString([NotNull] this BinaryReader reader)
        {
            var builder = new StringBuilder();
            byte value;
            while ((value = reader.ReadByte()) != 0)
            {
                builder.Append((char)value);
            }
            return builder.ToString();
        }
    }
}
