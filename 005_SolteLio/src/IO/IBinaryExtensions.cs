using System.IO;

using PostSharp.Patterns.Contracts;

namespace SolteLio.IO
{
    /// <summary>
    /// Turns a byte packed object into its bytes.
    /// </summary>
    public static class IBinaryExtensions
    {
        public static byte[] ToArray([NotNull] this IBinary value)
        {
            using (var stream = new MemoryStream(value.Length))
            {
                using (var writer = new BinaryWriter(stream))
                    value.Write(writer);
                return stream.ToArray();
            }
        }

        public static Bytes ToBytes([NotNull] this IBinary value)
        {
            return new Bytes(value.ToArray());
        }

        /// <summary>
        /// Writes the packed form at the start of buffer, which must hold Length bytes.
        /// </summary>
        public static void Write([NotNull] this IBinary value, [NotNull] byte[] buffer)
        {
            using (var stream = new MemoryStream(buffer))
            using (var writer = new BinaryWriter(stream))
                value.Write(writer);
        }
    }
}
