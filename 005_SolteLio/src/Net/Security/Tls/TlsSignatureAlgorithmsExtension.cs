/*
 * Holds the list of signature and hash algorithm pairs sent in the TLS signature-algorithms
 * extension and converts it to and from a generic TlsExtension. Each pair takes two bytes, so
 * reading turns the 2-byte list length into a pair count. Writing derives the length back from
 * that count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsSignatureAlgorithmsExtension : IBinary
    {
        /// <summary>
        /// 65534 still needs a 2-byte length prefix, and being even it holds a whole number of
        /// 2-byte pairs, 32767 at most.
        /// </summary>
        public const int MaxSignatureAndHashAlgorithmsLength = ushort.MaxValue - 1;

        public static readonly int SignatureAndHashAlgorithmsVectorLength = TlsVectors.GetVariableLength(MaxSignatureAndHashAlgorithmsLength);

        private readonly TlsSignatureAndHashAlgorithm[] _signatureAndHashAlgorithms;


        public static TlsSignatureAlgorithmsExtension FromExtension([NotNull] TlsExtension extension)
        {
            // Rejects any extension whose type is not SignatureAlgorithms before reading its data.
            Validate.Argument.IsEqualTo(nameof(extension) + "." + nameof(TlsExtension.Type), extension.Type, TlsExtensionType.SignatureAlgorithms);

            using (var reader = extension.Data.CreateReader())
            {
                return new TlsSignatureAlgorithmsExtension(reader);
            }
        }

        public static TlsSignatureAlgorithmsExtension Read([NotNull] BinaryReader reader)
        {
            return new TlsSignatureAlgorithmsExtension(reader);
        }


        public TlsSignatureAlgorithmsExtension([NotNull] IEnumerable<TlsSignatureAndHashAlgorithm> signatureAndHashAlgorithms)
        {
            // At least one pair is required when building one from code; a read list has no such
            // check.
            Validate.Argument.IsCountGreaterThanOrEqualTo(nameof(signatureAndHashAlgorithms), signatureAndHashAlgorithms, 1);

            _signatureAndHashAlgorithms = signatureAndHashAlgorithms.ToArray();
        }

        private TlsSignatureAlgorithmsExtension(BinaryReader reader)
        {
            var length = reader.ReadVectorLength(MaxSignatureAndHashAlgorithmsLength);
            // Each pair is two bytes, so a list length of 6 yields 3 pairs, kept in wire order.
            var count = length / 2;
            _signatureAndHashAlgorithms = new TlsSignatureAndHashAlgorithm[count];

            for (var i = 0; i < count; i++)
            {
                _signatureAndHashAlgorithms[i] = TlsSignatureAndHashAlgorithm.Read(reader);
            }
        }

        public IEnumerable<TlsSignatureAndHashAlgorithm> SignatureAndHashAlgorithms => _signatureAndHashAlgorithms;


        public TlsExtension ToExtension()
        {
            return new TlsExtension(TlsExtensionType.SignatureAlgorithms, this.ToBytes());
        }

        public void Write([NotNull] BinaryWriter writer)
        {
            // The prefix is twice the pair count, matching the two bytes each pair writes; 3 pairs
            // give 6.
            writer.WriteVectorLength(_signatureAndHashAlgorithms.Length * 2, MaxSignatureAndHashAlgorithmsLength);
            writer.Write(_signatureAndHashAlgorithms);
        }

        /// <summary>
        /// Two prefix bytes plus two per pair, so 3 pairs give 8.
        /// </summary>
        public int Length => SignatureAndHashAlgorithmsVectorLength + _signatureAndHashAlgorithms.Sum(x => x.Length);
    }
}
