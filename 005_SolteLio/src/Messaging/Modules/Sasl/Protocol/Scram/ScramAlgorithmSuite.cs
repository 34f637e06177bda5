/*
 * Builds and checks the messages and keys of a SCRAM exchange on top of one pluggable hash
 * algorithm, which supplies the HMAC, the digest, the digest size and the suffix of the mechanism
 * name. Keys, salts, proofs and signatures go in and out as Base64 strings and are decoded to
 * bytes only around each HMAC, digest or XOR. A credential is built by salting the password,
 * deriving the client key and hashing it into the stored key, and separately deriving the server
 * key; a login then needs the auth message before either signature can be computed. All message
 * text is written with the invariant culture, so the iteration count never picks up locale
 * formatting.
 */
namespace SolteLio.Messaging.Modules.Sasl.Protocol.Scram
{
    using System;
    using System.Globalization;
    using System.Text;
    using Security.Cryptography;
    using SolteLio.Messaging.Stringprep;
    using PostSharp.Patterns.Contracts;

    public class ScramAlgorithmSuite
    {
        /// <summary>
        /// Iteration count used by the extension overloads that take no count.
        /// </summary>
        public const int DefaultIterationCount = 4096;

        private const string ClientKeyInput = "Client Key";

        private const int ClientNonceByteCount = 16;

        private const string ServerKeyInput = "Server Key";

        private const int ServerNonceByteCount = 16;

        /// <summary>
        /// One generator is shared by every instance for all nonces and salts.
        /// </summary>
        private static readonly SecureRandomNumberGenerator Rng = new SecureRandomNumberGenerator();

        private readonly IScramHashAlgorithm _hashingAlgorithm;

        /// <summary>
        /// Writes the final client message up to, but not including, the proof; the same text goes
        /// into the auth message and into the message sent, so both go through this helper and stay
        /// byte-for-byte equal.
        /// </summary>
        private static void AppendClientFinalMessageWithoutProof(StringBuilder stringBuilder, string nonce)
        {
            // Channel-binding attribute with a fixed value, paired with the header without channel
            // binding that AppendClientFirstMessage writes.
            stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}=biws", 'c');
            stringBuilder.Append(',');
            stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}={1}", 'r', nonce);
        }

        private static void AppendClientFirstMessage(StringBuilder stringBuilder, string userName, string nonce)
        {
            // The 'n' followed by two commas is the header for no channel binding and no
            // authorization identity; only the bare part after it enters the auth message.
            stringBuilder.Append('n');
            stringBuilder.Append(',');
            stringBuilder.Append(',');
            AppendClientFirstMessageBare(stringBuilder, userName, nonce);
        }

        private static void AppendClientFirstMessageBare(StringBuilder stringBuilder, string userName, string nonce)
        {
            // The user name is SASLprep-normalized before it is written, so the same account name
            // yields the same text in the first message and in the auth message.
            stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}={1}", 'n', XStringprep.Saslprep.Prepare(userName));
            stringBuilder.Append(',');
            stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}={1}", 'r', nonce);
        }

        private static void AppendServerFirstMessage(
            StringBuilder stringBuilder, string nonce, string salt, int iterationCount)
        {
            stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}={1}", 'r', nonce);
            stringBuilder.Append(',');
            stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}={1}", 's', salt);
            stringBuilder.Append(',');
            stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}={1}", 'i', iterationCount);
        }

        private static string Normalize(string input)
        {
            return XStringprep.Saslprep.Prepare(input);
        }

        /// <summary>
        /// XORs byte by byte over the longer length and treats missing bytes of the shorter array
        /// as zero; for inputs of 3 and 5 bytes, the last 2 result bytes are copies of the longer
        /// input.
        /// </summary>
        private static byte[] Xor(byte[] input1, byte[] input2)
        {
            byte[] result = new byte[Math.Max(input1.Length, input2.Length)];

            for (int index = 0; index < result.Length; index++)
            {
                byte b1 = index >= input1.Length ? (byte)0 : input1[index];
                byte b2 = index >= input2.Length ? (byte)0 : input2[index];

                result[index] = (byte) (b1 ^ b2);
            }

            return result;
        }

        /// <summary>
        /// Decodes both Base64 strings, XORs the bytes and re-encodes the result; text that is not
        /// valid Base64 makes Convert throw FormatException.
        /// </summary>
        private static string Xor(string input1, string input2)
        {
            byte[] raw1 = Convert.FromBase64String(input1);
            byte[] raw2 = Convert.FromBase64String(input2);

            byte[] xored = Xor(raw1, raw2);

            return Convert.ToBase64String(xored);
        }

        public ScramAlgorithmSuite([NotNull] IScramHashAlgorithm hashingAlgorithm)
        {
            _hashingAlgorithm = hashingAlgorithm;
        }

        public string Name => "SCRAM-" + this._hashingAlgorithm.Name;

        /// <summary>
        /// The client key is the HMAC keyed with the decoded salted password over the UTF-8 bytes
        /// of the fixed client key label.
        /// </summary>
        public string CalculateClientKey([NotNull] string saltedPassword)
        {
            var result = Convert.ToBase64String(
                this._hashingAlgorithm.CalculateHmac(Convert.FromBase64String(saltedPassword), Encoding.UTF8.GetBytes(ClientKeyInput)));

            return result;
        }

        public string CalculateClientProof([NotNull] string clientKey, [NotNull] string clientSignature)
        {
            // Both values must have the same Base64 length, so the XOR does not quietly
            // zero-extend one of them.
            Validate.Argument.IsEqualTo<int>("clientKey.Length", clientKey.Length, "clientSignature.Length", clientSignature.Length);

            var result = Xor(clientKey, clientSignature);

            return result;
        }

        /// <summary>
        /// Keyed with the stored key over the auth message; XORing this signature with the client
        /// key gives the proof.
        /// </summary>
        public string CalculateClientSignature(
            [NotNull] string storedKey,
            [NotNull] string authMessage)
        {
            var result = Convert.ToBase64String(
                this._hashingAlgorithm.CalculateHmac(Convert.FromBase64String(storedKey), Encoding.UTF8.GetBytes(authMessage)));

            return result;
        }

        public string CalculateSaltedPassword(
            [NotNull] string password,
            [NotNull] string salt,
            [GreaterThan(0)] int iterationCount)
        {
            // The password is SASLprep-normalized and UTF-8 encoded, then stretched by Hi with the
            // decoded salt and the iteration count.
            var result = Convert.ToBase64String(Hi(Encoding.UTF8.GetBytes(Normalize(password)), Convert.FromBase64String(salt), iterationCount));

            return result;
        }

        public string CalculateServerKey([NotNull] string saltedPassword)
        {
            var result = Convert.ToBase64String(
                this._hashingAlgorithm.CalculateHmac(Convert.FromBase64String(saltedPassword), Encoding.UTF8.GetBytes(ServerKeyInput)));

            return result;
        }

        /// <summary>
        /// Same shape as the client signature, but keyed with the server key; the server sends it
        /// in the verifier so the client can check that the server holds the key derived from the
        /// password.
        /// </summary>
        public string CalculateServerSignature(
            [NotNull] string serverKey,
            [NotNull] string authMessage)
        {
            var result = Convert.ToBase64String(
                this._hashingAlgorithm.CalculateHmac(Convert.FromBase64String(serverKey), Encoding.UTF8.GetBytes(authMessage)));

            return result;
        }

        public string CalculateStoredKey([NotNull] string clientKey)
        {
            // The stored key is a plain digest of the client key, so a holder of the stored key
            // alone cannot compute a proof.
            var result = Convert.ToBase64String(this._hashingAlgorithm.CalculateDigest(Convert.FromBase64String(clientKey)));

            return result;
        }

        public virtual string GenerateClientNonce()
        {
            // 16 random bytes encode to 24 Base64 characters.
            var raw = new byte[ClientNonceByteCount];
            Rng.GetBytes(raw);

            return Convert.ToBase64String(raw);
        }

        public virtual string GenerateSalt()
        {
            // The salt length follows the digest size, so it changes with the hash algorithm.
            var raw = new byte[this._hashingAlgorithm.DigestSize];
            Rng.GetBytes(raw);

            return Convert.ToBase64String(raw);
        }

        public virtual string GenerateServerNonce()
        {
            var raw = new byte[ServerNonceByteCount];
            Rng.GetBytes(raw);

            return Convert.ToBase64String(raw);
        }

        /// <summary>
        /// Joins the bare first client message, the server's first message and the final client
        /// message without proof, separated by commas. Both sides must rebuild it from the same
        /// values, and the combined nonce is the client nonce followed by the server nonce.
        /// </summary>
        public string GetAuthMessage(
            [NotNull] string userName,
            [NotNull] string clientNonce,
            [NotNull] string serverNonce,
            [NotNull] string salt,
            [GreaterThan(0)] int iterationCount)
        {
            var stringBuilder = new StringBuilder();
            AppendClientFirstMessageBare(stringBuilder, userName, clientNonce);
            stringBuilder.Append(',');
            AppendServerFirstMessage(stringBuilder, clientNonce + serverNonce, salt, iterationCount);
            stringBuilder.Append(',');
            AppendClientFinalMessageWithoutProof(stringBuilder, clientNonce + serverNonce);

            var result = stringBuilder.ToString();

            return result;
        }

        public string GetClientFinalMessage([NotNull] string nonce, [NotNull] string proof)
        {
            var stringBuilder = new StringBuilder();
            AppendClientFinalMessageWithoutProof(stringBuilder, nonce);
            stringBuilder.Append(',');
            // The proof is appended last, as the 'p' attribute, after the channel binding and the
            // nonce.
            stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}={1}", 'p', proof);

            var result = stringBuilder.ToString();

            return result;
        }

        public string GetClientFirstMessage(
            [NotNull] string userName,
            [NotNull] string nonce)
        {
            var stringBuilder = new StringBuilder();
            AppendClientFirstMessage(stringBuilder, userName, nonce);

            var result = stringBuilder.ToString();

            return result;
        }

        public string GetServerFinalMessageError([NotNull] string error)
        {
            var stringBuilder = new StringBuilder();
            // The error reply is the 'e' attribute carrying the given text unchanged.
            stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "e={0}", error);

            var result = stringBuilder.ToString();

            return result;
        }

        public string GetServerFinalMessageVerifier([NotNull] string serverSignature)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}={1}", 'v', serverSignature);

            var result = stringBuilder.ToString();

            return result;
        }

        public string GetServerFirstMessage(
            [NotNull] string nonce,
            [NotNull] string salt,
            [GreaterThan(0)] int iterationCount)
        {
            var stringBuilder = new StringBuilder();
            AppendServerFirstMessage(stringBuilder, nonce, salt, iterationCount);

            var result = stringBuilder.ToString();

            return result;
        }

        /// <summary>
        /// The salt is extended with the four big-endian bytes of block index 1 and HMAC'd with the
        /// password as key to get U1. Each further round HMACs the previous output and XORs it into
        /// the result: with iterationCount 3 the result is U1 ^ U2 ^ U3, and with 1 it is U1 alone.
        /// </summary>
        private byte[] Hi(byte[] str, byte[] salt, int iterationCount)
        {
            var salt2 = new byte[salt.Length + 4];
            Buffer.BlockCopy(salt, 0, salt2, 0, salt.Length);

            salt2[salt.Length + 0] = 0;
            salt2[salt.Length + 1] = 0;
            salt2[salt.Length + 2] = 0;
            salt2[salt.Length + 3] = 1;

            var u1 = this._hashingAlgorithm.CalculateHmac(str, salt2);
            var res = (byte[])u1.Clone();

            for (var i = 1; i < iterationCount; i++)
            {
                u1 = this._hashingAlgorithm.CalculateHmac(str, u1);
                res = Xor(res, u1);
            }

            return res;
        }

        public bool IsValidClientProof(
            [NotNull] string storedKey,
            [NotNull] string authMessage,
            [NotNull] string clientProof)
        {
            // Recomputes the client signature from the stored key and auth message, so the
            // supplied proof can be reversed into a client key.
            var clientSignature = this.CalculateClientSignature(storedKey, authMessage);

            // A proof whose Base64 length differs from the signature's is rejected before any
            // decoding.
            if (clientSignature.Length != clientProof.Length)
            {
                return false;
            }

            // Signature XOR proof gives back the client key, if the proof was built from the same
            // stored key and auth message.
            var clientKey = Xor(clientSignature, clientProof);

            var suppliedStoredKey = Convert.ToBase64String(
                this._hashingAlgorithm.CalculateDigest(
                    Convert.FromBase64String(clientKey)));

            // The recovered key's digest must match the stored key; comparing the Base64 forms
            // ordinally matches only identical digest bytes.
            return suppliedStoredKey.Equals(storedKey, StringComparison.Ordinal);
        }
    }
}
