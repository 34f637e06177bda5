using System.IO;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    /// <summary>
    /// A signature with the pair of algorithms that made it (RFC 5246 4.7): hash and signature
    /// algorithm, one byte each, then the signature as a vector of at most 2^16 - 1 bytes.
    /// </summary>
    public class TlsDigitallySigned : IBinary
    {
        public const int MaxSignatureLength = ushort.MaxValue;

        /// <summary>
        /// Size of the signature's length prefix.
        /// </summary>
        public static readonly int SignatureVectorLength = TlsVectors.GetVariableLength(MaxSignatureLength);

        public static TlsDigitallySigned Read([NotNull] BinaryReader reader)
        {
            return new TlsDigitallySigned(reader);
        }

        private TlsDigitallySigned(BinaryReader reader)
        {
            var algorithm = TlsSignatureAndHashAlgorithm.Read(reader);
            HashAlgorithm = algorithm.HashAlgorithm;
            SignatureAlgorithm = algorithm.SignatureAlgorithm;
            Signature = reader.ReadVectorBytes(MaxSignatureLength);
        }

        public TlsDigitallySigned(TlsHashAlgorithm hashAlgorithm, TlsSignatureAlgorithm signatureAlgorithm, [NotNull] Bytes signature)
        {
            HashAlgorithm = hashAlgorithm;
            SignatureAlgorithm = signatureAlgorithm;
            Signature = signature;
        }

        public TlsHashAlgorithm HashAlgorithm { get; }

        public TlsSignatureAlgorithm SignatureAlgorithm { get; }

        public Bytes Signature { get; }

        public void Write([NotNull] BinaryWriter writer)
        {
            new TlsSignatureAndHashAlgorithm(SignatureAlgorithm, HashAlgorithm).Write(writer);
            writer.WriteVector(Signature, MaxSignatureLength);
        }

        public int Length => 2 + SignatureVectorLength + Signature.Length;
    }
}
