/*
 * Represents one TLS extension as a big-endian 16-bit type code followed by a length-prefixed data
 * vector of up to 65535 bytes; the specific extension classes parse and produce its Data.
 */
using System.IO;
using SolteLio.IO;
using JetBrains.Annotations;
using NotNullAttribute = PostSharp.Patterns.Contracts.NotNullAttribute;

namespace SolteLio.Net.Security.Tls
{
    [PublicAPI]
    public class TlsExtension : IBinary
    {
        public const int MaxDataLength = 65535;

        public static readonly int DataVectorLength = TlsVectors.GetVariableLength(MaxDataLength);

        public static TlsExtension Read([NotNull] BinaryReader reader)
        {
            return new TlsExtension(reader);
        }

        public TlsExtension([NotNull] BinaryReader reader)
        {
            Type = (TlsExtensionType)reader.ReadBigUInt16();
            Data = reader.ReadVectorBytes(MaxDataLength);
        }

        public TlsExtension(TlsExtensionType type, [NotNull] Bytes data)
        {
            // Only this constructor checks the size here; the reader path relies on
            // ReadVectorBytes being given the same cap.
            Validate.Argument.IsLessThanOrEqualTo("data.Length", data.Length, MaxDataLength);

            Type = type;
            Data = data;
        }

        public Bytes Data { get; }

        public TlsExtensionType Type { get; }

        public void Write([NotNull] BinaryWriter writer)
        {
            writer.WriteBig((ushort)Type);
            writer.WriteVector(Data, MaxDataLength);
        }

        /// <summary>
        /// Two bytes for the type, then the prefix and the data, so 10 data bytes give 12 +
        /// DataVectorLength.
        /// </summary>
        public int Length => 2 + DataVectorLength + Data.Length;
    }
}
