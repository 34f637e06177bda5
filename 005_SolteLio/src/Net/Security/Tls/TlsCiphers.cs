/*
 * Describes the AES cipher suites available to the record layer. The CBC and GCM base classes
 * report their IV lengths, block length and cipher type, and create the matching encryptor or
 * decryptor for a set of cipher parameters. Their nested subclasses only pick a key length of 16
 * or 32 bytes.
 */
using System;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;

#pragma warning disable CS1591

namespace SolteLio.Net.Security.Tls
{
    #region using directives

    using static Validate;

    #endregion

    public abstract class TlsAesCbcCipher : ITlsCipher
    {
        public abstract int KeyLength { get; }

        public ITlsDecryptor CreateDecryptor([NotNull] TlsCipherParameters parameters)
        {
            return new TlsAesCbcDecryptor(parameters);
        }

        public ITlsEncryptor CreateEncryptor([NotNull] TlsCipherParameters parameters)
        {
            return new TlsAesCbcEncryptor(parameters);
        }

        public TlsCipherAlgorithm Algorithm { get { return TlsCipherAlgorithm.Aes; } }

        public int BlockLength { get { return 16; } }

        /// <summary>
        /// TlsBlockDecryptor reads RecordIVLength bytes from the start of each fragment as the CBC
        /// IV, and checks fragment lengths against BlockLength.
        /// </summary>
        public int FixedIVLength { get { return 16; } }

        public int RecordIVLength { get { return 16; } }

        public TlsCipherType Type { get { return TlsCipherType.Block; } }

        internal class Aes128CbcCipher : TlsAesCbcCipher
        {
            public override int KeyLength => 16;
        }

        internal class Aes256CbcCipher : TlsAesCbcCipher
        {
            public override int KeyLength => 32;
        }
    }

    public abstract class TlsAesGcmCipher : ITlsCipher
    {
        public abstract int KeyLength { get; }

        public ITlsDecryptor CreateDecryptor([NotNull] TlsCipherParameters parameters)
        {
            return new TlsAesGcmDecryptor(parameters);
        }

        public ITlsEncryptor CreateEncryptor([NotNull] TlsCipherParameters parameters)
        {
            return new TlsAesGcmEncryptor(parameters);
        }

        public TlsCipherAlgorithm Algorithm { get { return TlsCipherAlgorithm.Aes; } }

        /// <summary>
        /// GCM has no block length to report, so callers must check that Type is Aead before
        /// reading BlockLength, or it throws.
        /// </summary>
        public int BlockLength { get { throw new NotSupportedException(); } }

        /// <summary>
        /// The 4 fixed bytes from the key material plus the 8 explicit bytes per record make up the
        /// 12-byte GCM nonce that the AEAD encryptor and decryptor build.
        /// </summary>
        public int FixedIVLength { get { return 4; } }

        public int RecordIVLength { get { return 8; } }

        public TlsCipherType Type { get { return TlsCipherType.Aead; } }

        internal class Aes128GcmCipher : TlsAesGcmCipher
        {
            public override int KeyLength => 16;
        }

        internal class Aes256GcmCipher : TlsAesGcmCipher
        {
            public override int KeyLength => 32;
        }
    }
}
