using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.X509;

using SolteLio.Telephony.GsmEncoding;

using ProtoBuf;

using X509Certificate = System.Security.Cryptography.X509Certificates.X509Certificate;

namespace SolteLio.SafeZone.Sms.Protocol {
    /// <summary>
    /// Top-level message; only the members that are set are written, so one request can carry an
    /// alert, a cancel, or neither.
    /// </summary>
    [ProtoContract]
    [Preserve(AllMembers = true)]
    public class SafeZoneSmsRequest {
        [ProtoIgnore]
        public DateTimeOffset? Timestamp {
            // Unix seconds held in an int, so precision stops at whole seconds.
            get => UnixTimestamp == null ? null : ((long) UnixTimestamp.Value).ToDateTimeOffset();
            set => UnixTimestamp = value == null ? null : (int?) value.Value.ToTimestamp();
        }
        [ProtoMember(AlertTag)]
        public SafeZoneSmsAlert? Alert { get; set; }
        [ProtoMember(AlertCancelTag)]
        public SafeZoneSmsAlertCancel? AlertCancel { get; set; }
        [ProtoMember(AuthTag)]
        public SafeZoneSmsAuth? Auth { get; set; }
        /// <summary>
        ///     Country & language codes are specified by the client in subscriber request's to allow
        ///     the server to encrypt a message per client settings.
        /// </summary>
        [ProtoMember(CountryCodeTag)]
        public string? CountryCode { get; set; }
        /// <summary>
        ///     Country & language codes are specified by the client in subscriber request's to allow
        ///     the server to encrypt a message per client settings.
        /// </summary>
        [ProtoMember(LanguageCodeTag)]
        public string? LanguageCode { get; set; }
        [ProtoMember(TimestampTag)]
        public int? UnixTimestamp { get; set; }

        /// <summary>
        ///     Encrypts this instance using the specified certificate's public key and encodes it as a GSM
        ///     string.
        /// </summary>
        /// <param name="certificate"> The certificate containing the public key to use. </param>
        /// <returns> The encrypted request, encoded as a GSM string. </returns>
        public string ToEncryptedGsmString([NotNull] X509Certificate certificate) {
            // Prefers the X509Certificate2 overload, which can read the RSA key directly.
            if (certificate is X509Certificate2 c) return ToEncryptedGsmString(c);
            // This is the OID for rsaEncryption; any other key algorithm is rejected.
            if (certificate.GetKeyAlgorithm() != "1.2.840.113549.1.1.1")
                throw new ArgumentException("Only RSA certificates are currently supported.");
            // A plain X509Certificate exposes no RSA object, so the DER export is parsed with
            // BouncyCastle to get the modulus and exponent.
            var parser = new X509CertificateParser();
            var cert = parser.ReadCertificate(certificate.Export(X509ContentType.Cert));
            var rsa = (RsaKeyParameters) cert.GetPublicKey();
            // Unsigned bytes are needed because RSAParameters takes big-endian magnitudes without
            // a sign byte.
            var parameters = new RSAParameters { Modulus = rsa.Modulus.ToByteArrayUnsigned(), Exponent = rsa.Exponent.ToByteArrayUnsigned() };
            using (var provider = new RSACryptoServiceProvider(rsa.Modulus.BitLength)) {
                provider.ImportParameters(parameters);
                byte[] data;
                using (var stream = new MemoryStream()) {
                    // PKCS#1 v1.5 padding limits the plaintext to the modulus size minus 11 bytes,
                    // so a 2048-bit key fits 245 bytes. A larger request makes Encrypt throw.
                    Serializer.Serialize(stream, this);
                    data = stream.ToArray();
                }
                var encrypt = provider.Encrypt(data, RSAEncryptionPadding.Pkcs1).ToArray();
                // The ciphertext is always exactly as long as the modulus, so the text length does
                // not depend on how large the request is.
                return Gsm7.GetString(encrypt);
            }
        }

        /// <summary>
        ///     Encrypts this instance using the specified certificate's public key and encodes it as a GSM
        ///     string.
        /// </summary>
        /// <param name="certificate"> The certificate containing the public key to use. </param>
        /// <returns> The encrypted request, encoded as a GSM string. </returns>
        public string ToEncryptedGsmString([NotNull] X509Certificate2 certificate) {
            var rsaKey = certificate.GetRSAPublicKey();
            if (rsaKey == null) throw new ArgumentException("Only RSA certificates are currently supported.");
            byte[] data;
            using (var stream = new MemoryStream()) {
                Serializer.Serialize(stream, this);
                data = stream.ToArray();
            }
            // Same size limit as above: the plaintext must not exceed the modulus length minus 11
            // bytes.
            var encrypt = rsaKey.Encrypt(data, RSAEncryptionPadding.Pkcs1).ToArray();
            return Gsm7.GetString(encrypt);
        }

        public byte[] ToArray() {
            using (var stream = new MemoryStream()) {
                Serializer.Serialize(stream, this);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Unencrypted form, encoded straight to GSM text.
        /// </summary>
        public string ToGsmString() {
            using (var stream = new MemoryStream()) {
                Serializer.Serialize(stream, this);
                return Gsm7.GetString(stream.ToArray());
            }
        }

        public override string ToString() => ToGsmString();

        public const int AlertCancelTag = 4;
        public const int AlertTag = 3;
        public const int AuthTag = 1;
        public const int CountryCodeTag = 6;
        public const int LanguageCodeTag = 5;
        public const int TimestampTag = 2;

        /// <summary>
        /// Must stay in step with ToEncryptedGsmString: GSM decoding, then PKCS#1 decryption, then
        /// deserialization. Decryption throws on the wrong key or corrupted text.
        /// </summary>
        public static SafeZoneSmsRequest FromEncryptedGsmString([NotNull] string value, [NotNull] X509Certificate2 certificate) {
            // Decryption needs the private key, so a certificate holding only the public key is
            // rejected up front.
            if (!certificate.HasPrivateKey) throw new ArgumentException("Certificate must have a private key.");
            var rsa = certificate.GetRSAPrivateKey();
            if (rsa == null) throw new ArgumentException("Only RSA certificates are currently supported.");
            var data = Gsm7.GetBytes(value);
            var decrypt = rsa.Decrypt(data.ToArray(), RSAEncryptionPadding.Pkcs1);
            using (var stream = new MemoryStream(decrypt, false))
                return Serializer.Deserialize<SafeZoneSmsRequest>(stream);
        }
    }
}
