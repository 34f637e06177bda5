/*
 * Provides shared SHA-1, SHA-256 and SHA-384 implementations of ITlsHash, each pairing a
 * TlsHashAlgorithm identifier with a .NET hash factory. Calculate in the base class creates and
 * disposes a fresh HashAlgorithm per call, so the static instances keep no hashing state between
 * calls.
 */
using System.IO;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public static class TlsHash
    {
        public static readonly ITlsHash Sha1 = new Sha1Hash();
        public static readonly ITlsHash Sha256 = new Sha256Hash();
        public static readonly ITlsHash Sha384 = new Sha384Hash();

        private abstract class HashAlgorithmHash : ITlsHash
        {
            public abstract TlsHashAlgorithm Algorithm { get; }

            public abstract HashAlgorithm CreateHashAlgorithm();

            /// <summary>
            /// Copies the input to an array and hashes it in one pass; output length follows the
            /// algorithm, e.g. 32 bytes for SHA-256.
            /// </summary>
            public Bytes Calculate([NotNull] Bytes input)
            {
                using (var hashAlgorithm = CreateHashAlgorithm())
                    return new Bytes(hashAlgorithm.ComputeHash(input.ToArray()));
            }
        }

        private class Sha1Hash : HashAlgorithmHash
        {
            public override TlsHashAlgorithm Algorithm => TlsHashAlgorithm.Sha1;

            public override HashAlgorithm CreateHashAlgorithm() => SHA1.Create();
        }

        private class Sha256Hash : HashAlgorithmHash
        {
            public override TlsHashAlgorithm Algorithm => TlsHashAlgorithm.Sha256;

            public override HashAlgorithm CreateHashAlgorithm() => SHA256.Create();
        }

        private class Sha384Hash : HashAlgorithmHash
        {
            public override TlsHashAlgorithm Algorithm => TlsHashAlgorithm.Sha384;

            public override HashAlgorithm CreateHashAlgorithm() => SHA384.Create();
        }
    }
}
