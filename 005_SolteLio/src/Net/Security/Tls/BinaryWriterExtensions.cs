/*
 * Writes length-prefixed byte vectors to a BinaryWriter. Each WriteVector overload checks the
 * value against maxLength, then WriteVectorLength writes the prefix bytes from
 * TlsVectors.GetLengthBytes, and the raw bytes follow.
 */
using System.IO;
using SolteLio.IO;

#pragma warning disable CS1591

namespace SolteLio.Net.Security.Tls
{
    #region using directives

    using static Validate;

    #endregion

    public static class BinaryWriterExtensions
    {
        public static void WriteVector(
            [NotNull] this BinaryWriter writer,
            [NotNull] Bytes value,
            [GreaterThan(0)] int maxLength)
        {
            // The check runs before anything is written, so an oversized value produces no prefix
            // bytes on the stream.
            Validate.Argument.IsLessThanOrEqualTo("bytes.Length", value.Length, maxLength);

            writer.WriteVectorLength(value.Length, maxLength);
            writer.Write(value);
        }

        public static void WriteVector(
            [NotNull] this BinaryWriter writer,
            [NotNull] byte[] value,
            [GreaterThan(0)] int maxLength)
        {
            Validate.Argument.IsLessThanOrEqualTo("bytes.Length", value.Length, maxLength);

            writer.WriteVectorLength(value.Length, maxLength);
            writer.Write(value);
        }

        public static void WriteVectorLength(
            [NotNull] this BinaryWriter writer,
            int length,
            [GreaterThan(0)] int maxLength)
        {
            // Accepts 0 through maxLength inclusive, so an empty vector still gets a length
            // prefix.
            Validate.Argument.IsInsideInclusiveBounds("length", length, 0, maxLength);

            var bytes = TlsVectors.GetLengthBytes(length, maxLength);
            writer.Write(bytes);
        }
    }
}
