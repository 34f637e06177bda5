/*
 * Builds protected records on the sending side. TlsBlockEncryptor computes the MAC, pads, draws a
 * random IV and prepends it to the block ciphertext. TlsAeadEncryptor uses the sequence number as
 * the explicit nonce part and prepends it to the AEAD output. Both leave the cipher call to a
 * subclass, and their layouts are the ones the matching decryptors take apart.
 */
using System;
using SolteLio.Security.Cryptography;

namespace SolteLio.Net.Security.Tls
{
    using static Validate;

    public abstract class TlsBlockEncryptor : TlsEncryptor
    {
        private readonly TlsCipherParameters _parameters;

        protected TlsBlockEncryptor(
            [NotNull] TlsCipherParameters parameters)
        {
            _parameters = parameters;
        }

        public override TlsRecord Encrypt(
            [GreaterThanOrEqualTo(0)] long sequenceNumber,
            [NotNull] TlsRecord compressed)
        {
            int ivSize = _parameters.Suite.Cipher.RecordIVLength;
            int macSize = _parameters.Suite.Mac.Length;
            int blockSize = _parameters.Suite.Cipher.BlockLength;

            int unpaddedSize = 1 + compressed.Fragment.Length + macSize; // NOTE +1 because of padding length that occupy 1 byte
            int paddingLength = MathEx.AlignRem(unpaddedSize, blockSize);

            // Each padding byte holds the padding length, which the decryptor compares in its
            // constant-time check.
            var padding = new Bytes((byte)paddingLength, paddingLength);

            // A new random IV for every record, sent in clear ahead of the ciphertext and also
            // used as the CBC IV.
            var iv = _parameters.Suite.Rng.GetBytes(ivSize);
            var mac = _parameters.Suite.Mac.Calculate(_parameters.LocalKeys.MacKey, sequenceNumber, compressed);

            // The MAC is over the plaintext record, and the layout is fragment, MAC, padding, then
            // the length byte that TlsBlockDecryptor reads last.
            var padded = new BytesBuilder { compressed.Fragment, mac, padding, (byte)paddingLength }.ToArray();
            var encrypted = new byte[iv.Length + GetOutputSize(padded.Length)];

            iv.CopyTo(encrypted, 0);
            EncryptBlock(iv,
                padded, 0, padded.Length,
                encrypted, iv.Length);

            var result = new TlsRecord(compressed.Type, compressed.ProtocolVersion, new Bytes(encrypted));

            return result;
        }

        protected abstract void EncryptBlock(byte[] iv, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
    }

    public abstract class TlsAeadEncryptor : TlsEncryptor
    {
        private readonly TlsCipherParameters _parameters;

        protected TlsAeadEncryptor(
            [NotNull] TlsCipherParameters parameters)
        {
            _parameters = parameters;
        }

        public override TlsRecord Encrypt(
            [GreaterThanOrEqualTo(0)] long sequenceNumber,
            [NotNull] TlsRecord compressed)
        {
            var seq = Bytes.GetBytes(ByteOrderConverter.ToBig(sequenceNumber));

            var fixedIV = _parameters.LocalKeys.FixedIV;
            // The 8-byte sequence number doubles as the explicit record IV, so each distinct
            // sequence number gives a distinct nonce under the same fixed IV.
            var recordIV = seq;
            var nonce = new BytesBuilder { fixedIV, recordIV }.ToArray();

            // Plaintext length truncated to 16 bits, which the decryptor rebuilds from its output
            // size to form the same additional data.
            var encryptedLength = Bytes.GetBytes(ByteOrderConverter.ToBig((ushort)compressed.Fragment.Length));
            var additionalData = new BytesBuilder { seq, (byte)compressed.Type, compressed.ProtocolVersion, encryptedLength }.ToArray();

            var ready = compressed.Fragment.ToArray();
            // The output holds the explicit IV followed by ciphertext and tag, sized by the
            // subclass.
            var encrypted = new byte[recordIV.Length + GetOutputSize(ready.Length)];

            recordIV.CopyTo(encrypted);

            EncryptAead(nonce,
                additionalData,
                ready, 0, ready.Length,
                encrypted, recordIV.Length);

            var result = new TlsRecord(compressed.Type, compressed.ProtocolVersion, new Bytes(encrypted));

            return result;
        }

        protected abstract void EncryptAead(byte[] nonce, byte[] additionalData, byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);
    }
}
