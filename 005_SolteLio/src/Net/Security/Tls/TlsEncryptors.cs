/*
 * Provides the base of the sending side, TlsEncryptor, with a pass-through Null instance, and
 * TlsAesCbcEncryptor, which supplies the AES-CBC step to TlsBlockEncryptor using the local cipher
 * key.
 */
using System.Security.Cryptography;

#pragma warning disable CS1591

namespace SolteLio.Net.Security.Tls
{
    #region using directives

    using static Validate;

    #endregion

    public abstract class TlsEncryptor : DisposableObject, ITlsEncryptor
    {
        /// <summary>
        /// Shared instance whose Encrypt returns the record as is, without consulting
        /// GetOutputSize.
        /// </summary>
        public static readonly ITlsEncryptor Null = new NullEncryptor();

        protected abstract int GetOutputSize(int inputSize);

        public abstract TlsRecord Encrypt(
            long sequenceNumber,
            TlsRecord compressed);

        private class NullEncryptor : TlsEncryptor
        {
            public override TlsRecord Encrypt(
                long sequenceNumber,
                TlsRecord compressed)
            {
                return compressed;
            }

            protected override int GetOutputSize(int inputSize)
            {
                return 0;
            }
        }
    }

    public class TlsAesCbcEncryptor : TlsBlockEncryptor
    {
        private readonly byte[] _key;
        private readonly TlsCipherParameters _parameters;

        public TlsAesCbcEncryptor(
            [NotNull] TlsCipherParameters parameters)
            : base(parameters)
        {
            _parameters = parameters;
            // Copied once from LocalKeys, and each EncryptBlock call builds a fresh Aes transform
            // from it and the per-record IV.
            _key = _parameters.LocalKeys.CipherKey.ToArray();
        }

        protected override void EncryptBlock(
            byte[] iv,
            byte[] inputBuffer, int inputOffset, int inputCount,
            byte[] outputBuffer, int outputOffset)
        {
            using var aes = Aes.Create();
            aes.Padding = PaddingMode.None; // NOTE We do our own padding

            using var transform = aes.CreateEncryptor(_key, iv);

            // The input must already be padded to whole blocks by TlsBlockEncryptor, and any
            // partial result counts as an internal error.
            if (transform.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset) != inputCount)
                throw new TlsAlertException(TlsAlert.InternalError);
        }

        protected override int GetOutputSize(int inputSize)
        {
            // CBC without padding keeps the length, so the caller sizes the output as IV plus
            // padded input.
            return inputSize;
        }
    }
}
