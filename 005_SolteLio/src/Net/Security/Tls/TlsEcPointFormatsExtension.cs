/*
 * Converts the elliptic curve point formats TLS extension body to and from a list of point
 * formats. It follows the same pattern as the named curves extension: FromExtension checks the
 * extension type and parses its data through the private reader constructor, and ToExtension wraps
 * the serialized form. Each format is a single byte, so the vector's byte length equals the number
 * of formats.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolteLio.IO;
using JetBrains.Annotations;
using NotNullAttribute = PostSharp.Patterns.Contracts.NotNullAttribute;

namespace SolteLio.Net.Security.Tls
{
    [PublicAPI]
    public class TlsEcPointFormatsExtension : IBinary
    {
        public const int MaxPointFormatsLength = 255;

        /// <summary>
        /// This is the prefix size that GetVariableLength reports for the 255-byte cap, and Length
        /// adds it to the payload.
        /// </summary>
        public static readonly int PointFormatsVectorLength = TlsVectors.GetVariableLength(MaxPointFormatsLength);

        public static TlsEcPointFormatsExtension FromExtension(
            [NotNull] TlsExtension extension)
        {
            Validate.Argument.IsEqualTo("extension.Type", extension.Type, TlsExtensionType.EllipticCurvePointFormats);

            using (var reader = extension.Data.CreateReader())
                return new TlsEcPointFormatsExtension(reader);
        }

        public static TlsEcPointFormatsExtension Read([NotNull] BinaryReader reader)
        {
            return new TlsEcPointFormatsExtension(reader);
        }

        private readonly TlsEcPointFormat[] _pointFormats;

        public TlsEcPointFormatsExtension(
            [NotNull] IEnumerable<TlsEcPointFormat> pointFormats)
        {
            _pointFormats = pointFormats.ToArray();
        }

        private TlsEcPointFormatsExtension(BinaryReader reader)
        {
            // The byte length doubles as the element count, so a 2-byte vector yields 2 formats.
            var pointFormatsLength = reader.ReadVectorLength(MaxPointFormatsLength);
            _pointFormats = new TlsEcPointFormat[pointFormatsLength];
            for (var i = 0; i < pointFormatsLength; i++)
                _pointFormats[i] = (TlsEcPointFormat)reader.ReadByte();
        }

        public IEnumerable<TlsEcPointFormat> PointFormats => _pointFormats;

        public TlsExtension ToExtension()
            => new TlsExtension(TlsExtensionType.EllipticCurvePointFormats, this.ToBytes());

        public void Write([NotNull] BinaryWriter writer)
        {
            writer.WriteVectorLength(_pointFormats.Length, MaxPointFormatsLength);
            _pointFormats.ForEach(x => writer.Write((byte)x));
        }

        /// <summary>
        /// For 3 formats this is PointFormatsVectorLength plus 3.
        /// </summary>
        public int Length => PointFormatsVectorLength + _pointFormats.Length;
    }
}
