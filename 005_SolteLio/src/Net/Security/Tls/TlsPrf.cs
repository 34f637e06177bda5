/*
 * Expands a secret into any requested number of pseudo-random bytes using an iterated HMAC, with
 * SHA-256 and SHA-384 variants exposed as shared singletons. The abstract base holds the expansion
 * loop, and subclasses only choose the HMAC hash.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public static class TlsPrf
    {
        public static readonly ITlsPrf Sha256 = new Sha256Prf();

        public static readonly ITlsPrf Sha384 = new Sha384Prf();

        private abstract class HmacPrf : ITlsPrf
        {
            public abstract TlsPrfAlgorithm Algorithm { get; }

            public Bytes Calculate([NotNull] Bytes secret, [NotNull] string label, [NotNull] Bytes seed, [GreaterThanOrEqualTo(0)] int length)
            {
                var numArray1 = secret.ToArray();
                // The label is UTF-8 encoded and placed before the seed. This label-plus-seed
                // value starts the chain and is also appended in every output block.
                var numArray2 = BufferEx.Concat(Encoding.UTF8.GetBytes(label), seed.ToArray());
                var buffer = numArray2;
                var numArray3 = new byte[length];
                var byteOffset = 0;
                using (HMAC hMac = CreateHmac(numArray1))
                {
                    while (byteOffset < length)
                    {
                        // buffer carries the chained value. Each pass first rehashes the previous
                        // chained value, then hashes it together with label-plus-seed to produce
                        // the next output block.
                        buffer = hMac.ComputeHash(buffer);
                        var numArray4 = hMac.ComputeHash(BufferEx.Concat(buffer, numArray2));
                        // The last block is cut short. With SHA-256's 32-byte output and length
                        // 48, the first pass copies 32 bytes and the second copies min(32, 16) =
                        // 16. A length of 0 skips the loop and returns an empty result.
                        int count = Math.Min(numArray4.Length, numArray3.Length - byteOffset);
                        Buffer.BlockCopy(numArray4, 0, numArray3, byteOffset, count);
                        byteOffset += count;
                    }
                }
                return new Bytes(numArray3);
            }

            protected abstract HMAC CreateHmac(byte[] key);
        }

        private class Sha256Prf : HmacPrf
        {
            public override TlsPrfAlgorithm Algorithm => TlsPrfAlgorithm.Sha256;

            protected override HMAC CreateHmac(byte[] key) => new HMACSHA256(key);
        }

        private class Sha384Prf : HmacPrf
        {
            public override TlsPrfAlgorithm Algorithm => TlsPrfAlgorithm.Sha384;

            protected override HMAC CreateHmac(byte[] key) => new HMACSHA384(key);
        }
    }
}
