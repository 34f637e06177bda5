/*
 * Base for elliptic-curve parameter blocks. Read dispatches on the leading curve-type byte to a
 * concrete subtype, which then reads the rest of the block.
 */
using System;
using System.IO;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public abstract class TlsEcParameters : IBinary
    {
        public static TlsEcParameters Read([NotNullAttribute] BinaryReader reader)
        {
            var curveType = (TlsEcCurveType)reader.ReadByte();
            switch (curveType)
            {
                case TlsEcCurveType.NamedCurve:
                    return TlsEcNamedCurveParameters.Read(reader);
                default:
                    // Any curve type other than a named curve throws NotSupportedException rather
                    // than a TLS alert.
                    throw new NotSupportedException();
            }
        }

        public abstract TlsEcCurveType CurveType { get; }

        public abstract void Write(BinaryWriter writer);
        
        public abstract int Length { get; }
    }
}
