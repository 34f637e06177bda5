/*
 * Supplies the record MAC schemes as shared singletons behind ITlsMac: four HMAC-based ones and a
 * null one. The HMAC variants share one Calculate in the abstract base, which lays out the
 * sequence number and the record in a buffer and hashes it. Each subclass only picks the hash and
 * reports its sizes. The null scheme returns an empty MAC and ignores its inputs.
 */
using System.Security.Cryptography;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public static class TlsMac
    {
        public static readonly ITlsMac Md5 = new Md5Mac();

        public static readonly ITlsMac Null = new NullMac();

        public static readonly ITlsMac Sha1 = new Sha1Mac();

        public static readonly ITlsMac Sha256 = new Sha256Mac();

        public static readonly ITlsMac Sha384 = new Sha384Mac();

        private abstract class HmacMac : ITlsMac
        {
            public abstract TlsMacAlgorithm Algorithm { get; }

            public abstract int KeyLength { get; }

            public abstract int Length { get; }

            public Bytes Calculate([NotNull] Bytes key, [GreaterThanOrEqualTo(0)] long sequenceNumber, [NotNull] TlsRecord compressed)
            {
                // The buffer holds an 8-byte big-endian sequence number followed by the record, so
                // a 100-byte record gives a 108-byte input. This sizing assumes the record writes
                // exactly compressed.Length bytes.
                var numArray = new byte[8 + (int) compressed.Length];
                using (var bytesMemoryStream = new BytesMemoryStream(numArray))
                {
                    using (var bytesBinaryWriter = new BytesBinaryWriter(bytesMemoryStream))
                    {
                        // A new HMAC keyed with the caller's key is made on each call and disposed
                        // afterwards, so no keyed state carries over between records.
                        using (HMAC hMac = CreateHmac(key))
                        {
                            bytesBinaryWriter.WriteBig(sequenceNumber);
                            bytesBinaryWriter.Write((IBinary) compressed);
                            // Flush pushes any bytes the writer still holds into numArray before
                            // it is hashed; without it the end of the input could be missing.
                            bytesBinaryWriter.Flush();
                            return new Bytes(hMac.ComputeHash(numArray));
                        }
                    }
                }
            }

            protected abstract HMAC CreateHmac(Bytes key);
        }

        private class Md5Mac : HmacMac
        {
            public override TlsMacAlgorithm Algorithm => TlsMacAlgorithm.Md5;

            public override int KeyLength => 16;

            /// <summary>
            /// The key length and the MAC length both equal the hash's digest size, here 16 bytes
            /// for MD5; the other variants follow the same rule with 20, 32 and 48.
            /// </summary>
            public override int Length => 16;

            protected override HMAC CreateHmac([NotNull] Bytes key) => new HMACMD5(key.ToArray());
        }

        private class NullMac : ITlsMac
        {
            /// <summary>
            /// Returns an empty MAC for any input and applies no argument contracts, which matches
            /// the zero lengths below.
            /// </summary>
            public Bytes Calculate(Bytes key, long sequenceNumber, TlsRecord compressed) => Bytes.Empty;

            public TlsMacAlgorithm Algorithm => TlsMacAlgorithm.Null;

            public int KeyLength => 0;

            public int Length => 0;
        }

        private class Sha256Mac : HmacMac
        {
            public override TlsMacAlgorithm Algorithm => TlsMacAlgorithm.Sha256;

            public override int KeyLength => 32;

            public override int Length => 32;

            protected override HMAC CreateHmac([NotNull] Bytes key) => new HMACSHA256(key.ToArray());
        }

        private class Sha384Mac : HmacMac
        {
            public override TlsMacAlgorithm Algorithm => TlsMacAlgorithm.Sha384;

            public override int KeyLength => 48;

            public override int Length => 48;

            protected override HMAC CreateHmac([NotNull] Bytes key) => new HMACSHA384(key.ToArray());
        }

        private class Sha1Mac : HmacMac
        {
            public override TlsMacAlgorithm Algorithm => TlsMacAlgorithm.Sha1;

            public override int KeyLength => 20;

            public override int Length => 20;

            protected override HMAC CreateHmac([NotNull] Bytes key) => new HMACSHA1(key.ToArray());
        }
    }
}
