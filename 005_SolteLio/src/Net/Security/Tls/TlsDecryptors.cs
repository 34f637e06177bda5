/*
 * Turns protected TLS records back into plaintext records. TlsDecryptor is the common base and has
 * a pass-through Null instance. TlsBlockDecryptor splits off the IV, has a subclass decrypt the
 * blocks, then checks padding and MAC. TlsAeadDecryptor builds the nonce and additional data and
 * has a subclass decrypt and authenticate. TlsAesCbcDecryptor and TlsAesGcmDecryptor supply the
 * AES step for each path, using the peer's keys from RemoteKeys, and a failed check ends in a
 * TlsAlertException.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;

#pragma warning disable CS1591

namespace SolteLio.Net.Security.Tls
{
    #region using directives

    using static Validate;

    #endregion

    public abstract class TlsDecryptor : DisposableObject, ITlsDecryptor
    {
        /// <summary>
        /// Shared instance whose Decrypt returns the ciphertext record as is, without consulting
        /// GetOutputSize.
        /// </summary>
        public static readonly ITlsDecryptor Null = new NullDecryptor();

        protected abstract int GetOutputSize(int inputSize);

        public abstract TlsRecord Decrypt(
            long sequenceNumber,
            TlsRecord ciphertext);

        private class NullDecryptor : TlsDecryptor
        {
            public override TlsRecord Decrypt(
                long sequenceNumber,
                TlsRecord ciphertext)
            {
                return ciphertext;
            }

            protected override int GetOutputSize(int inputSize)
            {
                return 0;
            }
        }
    }

    public class TlsAesCbcDecryptor : TlsBlockDecryptor
    {
        private readonly byte[] _key;
        private readonly TlsCipherParameters _parameters;

        public TlsAesCbcDecryptor(
            [NotNull] TlsCipherParameters parameters)
            : base(parameters)
        {
            _parameters = parameters;
            // The key is copied once from RemoteKeys, and every DecryptBlock call creates a fresh
            // Aes transform from it and the record's IV.
            _key = _parameters.RemoteKeys.CipherKey.ToArray();
        }

        protected override void DecryptBlock(
            byte[] iv,
            byte[] inputBuffer, int inputOffset, int inputCount,
            byte[] outputBuffer, int outputOffset)
        {
            using var aes = Aes.Create();
            aes.Padding = PaddingMode.None; // NOTE We do our own padding

            using var transform = aes.CreateDecryptor(_key, iv);

            // Any count other than the full input is reported as an internal error rather than as
            // a bad MAC.
            if (transform.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset) != inputCount)
                throw new TlsAlertException(TlsAlert.InternalError);
        }

        protected override int GetOutputSize(int inputSize)
        {
            return inputSize;
        }
    }

    public class TlsAesGcmDecryptor : TlsAeadDecryptor
    {
        /// <summary>
        /// Tag size in bits, as AeadParameters expects it, which gives a 16-byte GCM tag.
        /// </summary>
        private const int MacLength = 128;
        private readonly IAeadBlockCipher _cipher;

        public TlsAesGcmDecryptor(
            [NotNull] TlsCipherParameters parameters)
            : base(parameters)
        {
            _cipher = new GcmBlockCipher(new AesEngine());
            // Sets the key once. DecryptAead re-initializes with a null key, which BouncyCastle
            // treats as keeping this key while taking the new nonce and additional data.
            _cipher.Init(forEncryption: false,
                parameters: new AeadParameters(
                    key: new KeyParameter(parameters.RemoteKeys.CipherKey.ToArray()),
                    macSize: MacLength,
                    nonce: new byte[8 + 4]));
        }

        protected override void DecryptAead(byte[] nonce, byte[] additionalData, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            try
            {
                _cipher.Init(forEncryption: false,
                    parameters: new AeadParameters(
                        key: null,
                        macSize: MacLength,
                        nonce: nonce,
                        associatedText: additionalData));

                var processed = _cipher.ProcessBytes(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
                var finished = _cipher.DoFinal(outputBuffer, outputOffset + processed);

                // DoFinal verifies the tag. The bytes written must fill the buffer from
                // outputOffset, which holds when the buffer was sized with GetOutputSize.
                if (processed + finished != outputBuffer.Length - outputOffset)
                    throw new TlsAlertException(TlsAlert.BadRecordMac);
            }
            catch (CryptoException e)
            {
                // BouncyCastle reports a tag mismatch as a CryptoException, which becomes the same
                // alert as the other record failures.
                throw new TlsAlertException(TlsAlert.BadRecordMac, e);
            }
        }

        protected override int GetOutputSize(int inputSize)
        {
            // For decryption this is the input length less the 16-byte tag, e.g. 40 bytes of
            // ciphertext give 24 bytes of plaintext.
            return _cipher.GetOutputSize(inputSize);
        }
    }

    public abstract class TlsBlockDecryptor : TlsDecryptor
    {
        private readonly TlsCipherParameters _parameters;

        protected TlsBlockDecryptor(
            [NotNull] TlsCipherParameters parameters)
        {
            _parameters = parameters;
        }

        public override TlsRecord Decrypt(
            [GreaterThanOrEqualTo(0)] long sequenceNumber,
            [NotNull] TlsRecord ciphertext)
        {
            int blockSize = _parameters.Suite.Cipher.BlockLength;

            // The fragment (IV plus ciphertext) must be non-empty and a whole number of blocks,
            // e.g. with 16-byte blocks a length of 64 passes and 60 does not.
            if (ciphertext.Fragment.Length == 0 || ciphertext.Fragment.Length % blockSize != 0)
                throw new TlsAlertException(TlsAlert.BadRecordMac);

            int ivSize = _parameters.Suite.Cipher.RecordIVLength;
            var iv = ciphertext.Fragment.ToArray(0, ivSize);
            var encrypted = ciphertext.Fragment.ToArray(ivSize, ciphertext.Fragment.Length - ivSize);
            // In CBC the plaintext is as long as the ciphertext, e.g. a 64-byte fragment minus a
            // 16-byte IV leaves 48 bytes.
            var compressed = new byte[GetOutputSize(encrypted.Length)];

            DecryptBlock(iv,
                encrypted, 0, encrypted.Length,
                compressed, 0);

            var padded = new Bytes(compressed);

            int macSize = _parameters.Suite.Mac.Length;

            int paddingSize = padded.Length - 1 - macSize; // At least one padding length byte and the MAC bytes
            if (paddingSize < 0)
                throw new TlsAlertException(TlsAlert.BadRecordMac);

            // Continuing the example with 48 decrypted bytes and a 20-byte MAC, paddingSize is 27,
            // and the last byte gives paddingLength.
            int paddingLength = padded[padded.Length - 1];

            // The padding is checked without branching on its contents, to keep the constant time
            int badMask = (paddingSize - paddingLength) >> 31; // -1 when the padding length exceeds the available bytes
            // With paddingLength 11, badMask is 0 and checkedLength is 11. With 30, badMask is -1,
            // checkedLength becomes 0 and diff starts nonzero, so the record fails later without
            // an early exit.
            int checkedLength = paddingLength & ~badMask;
            int diff = badMask;
            // The loop always runs min(255, paddingSize) times whatever paddingLength is. Only the
            // first checkedLength bytes before the length byte are compared, and each must equal
            // paddingLength.
            int checkCount = Math.Min(255, paddingSize);
            for (int i = 0; i < checkCount; i++)
            {
                int inPadding = (i - checkedLength) >> 31; // -1 when the byte belongs to the padding
                diff |= (padded[padded.Length - 2 - i] ^ paddingLength) & inPadding;
            }

            bool paddingValid = diff == 0;

            // With the numbers above, 48 - 1 - 20 - 11 leaves a 16-byte fragment followed by the
            // 20-byte MAC. A bad length still yields a fragment and a MAC computation, so both
            // outcomes do the same work.
            int fragmentLength = padded.Length - 1 - macSize - checkedLength;

            var fragment = new Bytes(padded, 0, fragmentLength);
            var mac = new Bytes(padded, fragment.Length, macSize);

            var decrypted = new TlsRecord(ciphertext.Type, ciphertext.ProtocolVersion, fragment);
            // The MAC is computed with the remote MAC key over the sequence number and the rebuilt
            // plaintext record.
            var calculatedMac = _parameters.Suite.Mac.Calculate(_parameters.RemoteKeys.MacKey, sequenceNumber, decrypted);

            bool macValid = CryptographicOperations.FixedTimeEquals(mac.ToArray(), calculatedMac.ToArray());

            // The non-short-circuit & combines both results, so a padding failure and a MAC
            // failure give the same alert.
            if (!(paddingValid & macValid))
                throw new TlsAlertException(TlsAlert.BadRecordMac);

            return decrypted;
        }

        protected abstract void DecryptBlock(byte[] iv, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
    }

    public abstract class TlsAeadDecryptor : TlsDecryptor
    {
        private readonly TlsCipherParameters _parameters;

        protected TlsAeadDecryptor(
            [NotNull] TlsCipherParameters parameters)
        {
            _parameters = parameters;
        }

        public override TlsRecord Decrypt(
            [GreaterThanOrEqualTo(0)] long sequenceNumber,
            [NotNull] TlsRecord ciphertext)
        {
            // The big-endian sequence number is used only in the additional data, while the
            // explicit nonce part comes from the record itself.
            var seq = Bytes.GetBytes(ByteOrderConverter.ToBig(sequenceNumber));

            var fixedIV = _parameters.RemoteKeys.FixedIV;
            var recordIV = ciphertext.Fragment.Take(_parameters.Suite.Cipher.RecordIVLength).ToArray();
            // The 12-byte GCM nonce is the 4-byte fixed IV from the key material followed by the
            // first 8 bytes of the fragment.
            var nonce = new BytesBuilder { fixedIV, recordIV }.ToArray();

            var encrypted = ciphertext.Fragment.Skip(_parameters.Suite.Cipher.RecordIVLength).ToArray();

            int decryptedLength = GetOutputSize(encrypted.Length);
            var decrypted = new byte[decryptedLength];

            // The additional data carries the plaintext length, not the received length, truncated
            // to 16 bits. It is laid out as sequence number, type byte, protocol version, then
            // length.
            var decryptedLengthBytes = Bytes.GetBytes(ByteOrderConverter.ToBig((ushort)decryptedLength));
            var additionalData = new BytesBuilder { seq, (byte)ciphertext.Type, ciphertext.ProtocolVersion, decryptedLengthBytes }.ToArray();

            DecryptAead(nonce,
                additionalData,
                encrypted, 0, encrypted.Length,
                decrypted, 0);

            var result = new TlsRecord(ciphertext.Type, ciphertext.ProtocolVersion, new Bytes(decrypted));

            return result;
        }

        protected abstract void DecryptAead(byte[] nonce, byte[] additionalData, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
    }
}
