/*
 * Encrypts TLS record payloads with AES in GCM mode through a BouncyCastle GcmBlockCipher. The
 * cipher is keyed once with the local cipher key, then re-initialised for each record with only a
 * fresh nonce and additional data. Any output length mismatch or cipher failure surfaces as a
 * fatal BadRecordMac alert exception.
 */
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    /// <summary>
    /// Represents a TLS AES-GCM cipher encryptor.
    /// </summary>
    public class TlsAesGcmEncryptor : TlsAeadEncryptor
    {
        /// <summary>
        /// Tag size in bits, as AeadParameters expects, so each output gains a 16-byte
        /// authentication tag.
        /// </summary>
        private const int MacLength = 128;

        private readonly IAeadBlockCipher _cipher;

        /// <summary>
        /// Initializes an instance of the <see cref="TlsAesGcmEncryptor"/> class. 
        /// </summary>
        /// <param name="parameters">
        /// The parameters to apply to the TLS session.
        /// </param>
        public TlsAesGcmEncryptor([NotNull] TlsCipherParameters parameters) : base(parameters)
        {
            _cipher = new GcmBlockCipher(new AesEngine());
            _cipher.Init(
                true,
                new AeadParameters(
                    new KeyParameter(parameters.LocalKeys.CipherKey.ToArray()),
                    MacLength,
                    new byte[12]));
        }

        protected override void EncryptAead(
            byte[] nonce,
            byte[] additionalData,
            byte[] inputBuffer,
            int inputOffset,
            int inputCount,
            byte[] outputBuffer,
            int outputOffset)
        {
            try
            {
                // A null key makes the cipher reuse the key bound in the constructor while taking
                // this record's nonce and additional data.
                _cipher.Init(
                    true,
                    new AeadParameters(
                        null,
                        MacLength,
                        nonce,
                        additionalData));

                var resultCount = _cipher.ProcessBytes(
                    inputBuffer,
                    inputOffset,
                    inputCount,
                    outputBuffer,
                    outputOffset);
                
                resultCount += _cipher.DoFinal(outputBuffer, outputOffset + resultCount);
                // The output buffer must end exactly where ciphertext and tag end: 100 input bytes
                // give 116 written bytes, so outputBuffer.Length must equal outputOffset + 116.
                if (resultCount != outputBuffer.Length - outputOffset)
                    throw new TlsAlertException(TlsAlert.BadRecordMac);
            }
            catch (CryptoException ex)
            {
                throw new TlsAlertException(TlsAlert.BadRecordMac, ex);
            }
        }

        protected override int GetOutputSize(int inputSize)
            => _cipher.GetOutputSize(inputSize);
    }
}
