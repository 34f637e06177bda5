/*
 * Represents one two-byte TLS signature and hash algorithm pair. On the wire the hash algorithm
 * byte comes first, then the signature algorithm byte.
 */
using System.IO;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsSignatureAndHashAlgorithm : IBinary
    {
        public static TlsSignatureAndHashAlgorithm Read([NotNull] BinaryReader reader)
        {
            return new TlsSignatureAndHashAlgorithm(reader);
        }


        private TlsSignatureAndHashAlgorithm(BinaryReader reader)
        {
            // Hash is read before signature, the reverse of the public constructor's parameter
            // order; Write keeps this same order.
            HashAlgorithm = (TlsHashAlgorithm)reader.ReadByte();
            SignatureAlgorithm = (TlsSignatureAlgorithm)reader.ReadByte();
        }

        public TlsSignatureAndHashAlgorithm(TlsSignatureAlgorithm signatureAlgorithm, TlsHashAlgorithm hashAlgorithm)
        {
            SignatureAlgorithm = signatureAlgorithm;
            HashAlgorithm = hashAlgorithm;
        }


        public TlsHashAlgorithm HashAlgorithm { get; }

        public TlsSignatureAlgorithm SignatureAlgorithm { get; }


        public void Write([NotNull] BinaryWriter writer)
        {
            writer.Write((byte)HashAlgorithm);
            writer.Write((byte)SignatureAlgorithm);
        }

        /// <summary>
        /// Fixed at 2 because both fields are written as single bytes.
        /// </summary>
        public int Length => 2;
    }
}
