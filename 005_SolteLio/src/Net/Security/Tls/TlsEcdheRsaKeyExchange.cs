/*
 * Implements ECDHE key exchange with RSA-signed server parameters, for both sides of a TLS
 * handshake. The server exchanger generates an ephemeral key pair on a fixed curve and signs the
 * client random, server random and curve parameters with the certificate's RSA key. Later it
 * combines its private key with the client's point. The client exchanger checks that signature
 * against the server certificate, resolves the named curve, generates its own key pair and derives
 * the same shared secret. Both sides pad the ECDH result to the curve's field size to form the
 * pre-master secret.
 */
using System.Security.Cryptography.X509Certificates;
using SolteLio.IO;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Agreement;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Math.EC;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Utilities;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsEcdheRsaKeyExchange : TlsKeyExchange
    {
        private class EcdheRsaClientKeyExchanger : ITlsClientKeyExchanger
        {
            /// <summary>
            /// Shared by every client exchanger; each instance draws one ephemeral key pair from
            /// it.
            /// </summary>
            private static readonly SecureRandom SecureRandom = SecureRandom.GetInstance("SHA256PRNG");

            public EcdheRsaClientKeyExchanger(TlsClientKeyExchangerParameters parameters)
            {
                // The server key exchange body is read in a fixed order: ECDH parameters first,
                // then the signature. This matches how the server exchanger builds it.
                using (var reader = parameters.ServerKeyExchange.Parameters.CreateReader())
                {
                    // Read server key exchange parameters and signature
                    var tlsParameters = TlsServerEcdhParameters.Read(reader);
                    var digitallySigned = TlsDigitallySigned.Read(reader);

                    // Create server certificate public key
                    var identifier = new AlgorithmIdentifier(new DerObjectIdentifier(parameters.ServerCertificate.PublicKey.Oid.Value));
                    // Rebuilds the certificate's subject public key info from its algorithm OID
                    // and raw key bytes, so that BouncyCastle can produce a verification key.
                    var keyInfo    = new SubjectPublicKeyInfo(identifier, parameters.ServerCertificate.PublicKey.EncodedKeyValue.RawData);
                    var publicKey  = PublicKeyFactory.CreateKey(keyInfo);

                    // Calculate data to verify
                    var data = new BytesBuilder(parameters.ClientRandom, parameters.ServerRandom, tlsParameters).ToArray();

                    // Verify data signature
                    try
                    {
                        // The signer name is built from the enum names of the hash and signature
                        // algorithms the server announced. An unknown combination makes GetSigner
                        // throw SecurityUtilityException, which is caught below.
                        var signer = SignerUtilities.GetSigner(digitallySigned.HashAlgorithm.ToString() + "WITH" + digitallySigned.SignatureAlgorithm.ToString());
                        signer.Init(false, publicKey);
                        signer.BlockUpdate(data, 0, data.Length);

                        // Abort protocol if verification fails
                        if (!signer.VerifySignature(digitallySigned.Signature.ToArray()))
                            throw new TlsAlertException(TlsAlert.DecryptError);
                    }
                    catch (SecurityUtilityException)
                    {
                        // Only signer lookup failures land here. The DecryptError alert thrown for
                        // a bad signature is a different exception type, so it passes through.
                        throw new TlsAlertException(TlsAlert.HandshakeFailure);
                    }

                    // Get EC curve definition
                    if (!(tlsParameters.Parameters is TlsEcNamedCurveParameters namedCurveParameters))
                        throw new TlsAlertException(TlsAlert.HandshakeFailure);

                    // The curve is looked up by the enum's name, so only named curves whose enum
                    // name matches a SEC curve name are usable; any other curve yields null.
                    var byName = SecNamedCurves.GetByName(namedCurveParameters.NamedCurve.ToString());
                    if (byName == null)
                        throw new TlsAlertException(TlsAlert.HandshakeFailure);

                    // Create server Elliptic Curve public key
                    var domainParameters = new ECDomainParameters(byName.Curve, byName.G, byName.N, byName.H, byName.GetSeed());
                    // DecodePoint parses the server's encoded point on this curve. A malformed
                    // encoding throws from BouncyCastle instead of raising a TLS alert.
                    var point            = domainParameters.Curve.DecodePoint(tlsParameters.Point.Encoded.ToArray());

                    // Generate client Elliptic Curve keys
                    var keyGenerationParameters = new ECKeyGenerationParameters(domainParameters, SecureRandom);
                    var keyPairGenerator        = new ECKeyPairGenerator();
                    keyPairGenerator.Init(keyGenerationParameters);
                    var keyPair               = keyPairGenerator.GenerateKeyPair();
                    var clientPublic          = (ECPublicKeyParameters)keyPair.Public;
                    var remoteECPublicKey     = new ECPublicKeyParameters(point, domainParameters);
                    var basicAgreement        = new ECDHBasicAgreement();
                    basicAgreement.Init(keyPair.Private);
                    // The agreement is the x coordinate of the client's private scalar times the
                    // server point, the same value the server gets from its own private key and
                    // the client point. AsUnsignedByteArray then left-pads it to the field size,
                    // for example 32 bytes on a 256-bit curve even when the top byte is zero, so
                    // both sides get an identical pre-master secret.
                    var bigIntegerAgreement = basicAgreement.CalculateAgreement(remoteECPublicKey);

                    // Final pre-master secret
                    PreMasterSecret = new Bytes(BigIntegers.AsUnsignedByteArray(basicAgreement.GetFieldSize(), bigIntegerAgreement));

                    // The client's public point is sent wrapped as a TLS EC point, which the
                    // server exchanger reads back with TlsEcPoint.Read.
                    KeyExchange = new TlsClientKeyExchange(new TlsEcPoint(new Bytes(clientPublic.Q.GetEncoded())).ToBytes());
                }
            }

            public TlsClientKeyExchange KeyExchange { get; }

            public Bytes PreMasterSecret { get; }
        }
        private class EcdheRsaServerKeyExchanger : ITlsServerKeyExchanger
        {
            /// <summary>
            /// The server always offers secp256r1, resolved once through BouncyCastle by the enum
            /// name.
            /// </summary>
            private static readonly Org.BouncyCastle.Asn1.X9.X9ECParameters NamedCurve =
                SecNamedCurves.GetByName(TlsEcNamedCurve.Secp256R1.ToString());
            private static readonly SecureRandom                            SecureRandom =
                SecureRandom.GetInstance("SHA256PRNG");

            /// <summary>
            /// Kept from construction so that CalculatePreMasterSecret can use the same curve and
            /// ephemeral private key when the client's point arrives later.
            /// </summary>
            private readonly ECDomainParameters       _domainParameters;
            private readonly ECPrivateKeyParameters   _privateKey;
            public EcdheRsaServerKeyExchanger(TlsServerKeyExchangerParameters parameters)
            {
                _domainParameters = new ECDomainParameters(NamedCurve.Curve, NamedCurve.G, NamedCurve.N, NamedCurve.H, NamedCurve.GetSeed());

                var keyGenerationParameters = new ECKeyGenerationParameters(_domainParameters, SecureRandom);
                var keyPairGenerator        = new ECKeyPairGenerator();
                keyPairGenerator.Init(keyGenerationParameters);
                var keyPair = keyPairGenerator.GenerateKeyPair();
                _privateKey        = (ECPrivateKeyParameters)keyPair.Private;
                var                 publicKey      = (ECPublicKeyParameters)keyPair.Public;

                // Create TLS parameters
                var tlsPoint      = new TlsEcPoint(new Bytes(publicKey.Q.GetEncoded()));
                // This identifier must match NamedCurve above, because the client rebuilds the
                // curve from it.
                var tlsCurve      = new TlsEcNamedCurveParameters(TlsEcNamedCurve.Secp256R1);
                var ecdheParameters = new TlsServerEcdhParameters(tlsCurve, tlsPoint);


                // Create key exchange signature
                var privateKey = parameters.ServerCertificate.GetRSAPrivateKey();
                // A certificate without an RSA private key cannot sign the parameters, so the
                // handshake is aborted.
                if (privateKey == null)
                    throw new TlsAlertException(TlsAlert.HandshakeFailure);
                // ExportParameters(true) includes the private components and needs the key to be
                // exportable. Each big-endian field becomes a positive BigInteger (sign 1) and is
                // passed in BouncyCastle's CRT order: modulus, public exponent, private exponent,
                // P, Q, DP, DQ, InverseQ.
                var rsaPrivateKey              = privateKey.ExportParameters(true);
                var rsaPrivateCrtKeyParameters = new RsaPrivateCrtKeyParameters(new BigInteger(1, rsaPrivateKey.Modulus),
                                                                                new BigInteger(1, rsaPrivateKey.Exponent),
                                                                                new BigInteger(1, rsaPrivateKey.D),
                                                                                new BigInteger(1, rsaPrivateKey.P), new BigInteger(1, rsaPrivateKey.Q),
                                                                                new BigInteger(1, rsaPrivateKey.DP),
                                                                                new BigInteger(1, rsaPrivateKey.DQ),
                                                                                new BigInteger(1, rsaPrivateKey.InverseQ));

                // The signed data is the client random, then the server random, then the encoded
                // ECDH parameters. The client rebuilds this same concatenation before verifying.
                var data = new BytesBuilder(parameters.ClientRandom, parameters.ServerRandom, ecdheParameters).ToArray();
                try
                {
                    var signer = SignerUtilities.GetSigner("SHA-1withRSA");
                    signer.Init(true, rsaPrivateCrtKeyParameters);
                    signer.BlockUpdate(data, 0, data.Length);

                    var rsaSignature         = signer.GenerateSignature();
                    // The Sha1 and Rsa labels must name the algorithm used just above, because the
                    // client picks its verifier from these labels.
                    var digitallySigned      = new TlsDigitallySigned(TlsHashAlgorithm.Sha1, TlsSignatureAlgorithm.Rsa, new Bytes(rsaSignature));

                    // Finally created server key exchange
                    KeyExchange = new TlsServerKeyExchange(new BytesBuilder { ecdheParameters, digitallySigned }.ToBytes());
                }
                catch (SecurityUtilityException)
                {
                    // A SecurityUtilityException from the signer lookup is reported to the peer as
                    // a handshake failure.
                    throw new TlsAlertException(TlsAlert.HandshakeFailure);
                }
            }

            public Bytes CalculatePreMasterSecret(X509Certificate2 clientCertificate, [NotNull] TlsClientKeyExchange clientKeyExchange)
            {
                // The client key exchange body holds only the encoded client point.
                using (var reader = clientKeyExchange.Parameters.CreateReader())
                {
                    // Create client public key and calculate shared secret
                    var tlsPoint               = TlsEcPoint.Read(reader);
                    // The point is decoded on the server's own curve, and the shared secret is
                    // padded to the field size exactly as on the client side.
                    var point                  = _domainParameters.Curve.DecodePoint(tlsPoint.Encoded.ToArray());
                    var clientEcPublicKey      = new ECPublicKeyParameters(point, _domainParameters);
                    var basicAgreement         = new ECDHBasicAgreement();
                    basicAgreement.Init(_privateKey);
                    var bigIntegerAgreement    = basicAgreement.CalculateAgreement(clientEcPublicKey);

                    // Final pre-master secret
                    return new Bytes(BigIntegers.AsUnsignedByteArray(basicAgreement.GetFieldSize(), bigIntegerAgreement));
                }
            }

            public TlsServerKeyExchange KeyExchange { get; }
        }

        public override TlsKeyExchangeAlgorithm Algorithm => TlsKeyExchangeAlgorithm.EcdheRsa;

        public override bool IsAuthenticated => true;

        public override ITlsClientKeyExchanger CreateClientKeyExchanger([NotNullAttribute] TlsClientKeyExchangerParameters parameters)
        {
            // The client exchanger's constructor dereferences both values, so missing ones are
            // rejected here as argument errors.
            Validate.Argument.IsNotNull("parameters.ServerCertificate", parameters.ServerCertificate);
            Validate.Argument.IsNotNull("parameters.ServerKeyExchange", parameters.ServerKeyExchange);

            return new EcdheRsaClientKeyExchanger(parameters);
        }

        public override ITlsServerKeyExchanger CreateServerKeyExchanger([NotNullAttribute] TlsServerKeyExchangerParameters parameters)
        {
            // The server exchanger signs with this certificate's RSA private key, so the
            // certificate must be present.
            Validate.Argument.IsNotNull("parameters.ServerCertificate", parameters.ServerCertificate);

            return new EcdheRsaServerKeyExchanger(parameters);
        }

        public override bool IsServerCertificateCompatible(X509Certificate2 certificate)
        {
            // Returning false for null makes IsServerCertificateRequired true for this exchange.
            if (certificate == null)
                return false;

            // The public key algorithm OID must equal this fixed value; any other key type is
            // rejected.
            if (certificate.PublicKey.Oid.Value != "1.2.840.113549.1.1.1")
                return false;

            foreach (var extension in certificate.Extensions)
            {
                // A key usage extension that lacks DigitalSignature disqualifies the certificate,
                // while a certificate with no key usage extension passes.
                if (extension is X509KeyUsageExtension usageExtension && !usageExtension.KeyUsages.HasFlag(X509KeyUsageFlags.DigitalSignature))
                    return false;
            }

            return true;
        }
    }
}
