/*
 * Holds a TLS elliptic-curve parameter block that names a standard curve by a 16-bit identifier.
 * The reader constructor expects TlsEcParameters.Read to have already consumed the curve-type byte
 * and reads only the big-endian identifier, while Write emits both the type byte and the
 * identifier.
 */
using System.IO;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsEcNamedCurveParameters : TlsEcParameters
    {
        public static TlsEcParameters Read([NotNullAttribute] BinaryReader reader)
        {
            return new TlsEcNamedCurveParameters(reader);
        }

        public TlsEcNamedCurveParameters(TlsEcNamedCurve namedCurve)
        {
            NamedCurve = namedCurve;
        }

        public TlsEcNamedCurveParameters([NotNullAttribute] BinaryReader reader)
        {
            NamedCurve = (TlsEcNamedCurve)reader.ReadBigUInt16();
        }

        public override TlsEcCurveType CurveType => TlsEcCurveType.NamedCurve;

        /// <summary>
        /// One curve-type byte plus the two-byte curve identifier, the same bytes Write produces.
        /// </summary>
        public override int Length => 3;

        public TlsEcNamedCurve NamedCurve { get; }

        public override void Write([NotNullAttribute] BinaryWriter writer)
        {
            writer.Write((byte)3);          // Named curve type identifier
            writer.WriteBig((ushort)NamedCurve);
        }
    }
}
