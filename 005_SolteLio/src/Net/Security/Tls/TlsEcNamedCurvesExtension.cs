/*
 * Converts the elliptic curves TLS extension body to and from a list of named curves. Parsing goes
 * through the private reader constructor, which Read calls directly and FromExtension calls after
 * it checks the extension type. ToExtension serializes this object back into a TlsExtension, so
 * both directions share one wire layout: a length-prefixed vector of big-endian 16-bit curve
 * codes.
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
    public class TlsEcNamedCurvesExtension : IBinary
    {
        public const int MaxNamedCurvesLength = 65535;

        public static TlsEcNamedCurvesExtension FromExtension(
            [NotNull] TlsExtension extension)
        {
            Validate.Argument.IsEqualTo("extension.Type", extension.Type, TlsExtensionType.EllipticCurves);

            using (var reader = extension.Data.CreateReader())
                return new TlsEcNamedCurvesExtension(reader);
        }

        public static TlsEcNamedCurvesExtension Read([NotNull] BinaryReader reader)
        {
            return new TlsEcNamedCurvesExtension(reader);
        }

        private readonly TlsEcNamedCurve[] _namedCurves;

        private TlsEcNamedCurvesExtension(BinaryReader reader)
        {
            // The vector length is counted in bytes and each curve takes two, so a 6-byte vector
            // yields 3 curves.
            var namedCurvesVectorLength = reader.ReadVectorLength(MaxNamedCurvesLength);
            var namedCurvesLength = namedCurvesVectorLength / 2;
            _namedCurves = new TlsEcNamedCurve[namedCurvesLength];
            for (var i = 0; i < namedCurvesLength; i++)
                _namedCurves[i] = (TlsEcNamedCurve)reader.ReadBigUInt16();
        }

        public TlsEcNamedCurvesExtension(
            [NotNull] IEnumerable<TlsEcNamedCurve> namedCurves)
        {
            _namedCurves = namedCurves.ToArray();
        }

        public IEnumerable<TlsEcNamedCurve> NamedCurves => _namedCurves;
        public TlsExtension ToExtension() => new TlsExtension(TlsExtensionType.EllipticCurves, this.ToBytes());

        public void Write([NotNull] BinaryWriter writer)
        {
            // Writes the byte count, not the curve count, which matches what the reader expects.
            writer.WriteVectorLength(_namedCurves.Length * 2, MaxNamedCurvesLength);
            _namedCurves.ForEach(x => writer.WriteBig((ushort)x));
        }

        public static readonly int NamedCurvesVectorLength = TlsVectors.GetVariableLength(MaxNamedCurvesLength);

        /// <summary>
        /// Serialized size: for 3 curves this is NamedCurvesVectorLength plus 6 bytes.
        /// </summary>
        public int Length => NamedCurvesVectorLength + _namedCurves.Length * 2;
    }
}
