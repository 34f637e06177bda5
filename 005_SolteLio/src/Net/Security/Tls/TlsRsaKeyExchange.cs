/*
 * Implements the RSA key exchange for TLS. The client side creates a 48-byte pre-master secret,
 * encrypts it with the server certificate's RSA public key and sends it with a length prefix. The
 * server side strips that prefix and decrypts the secret with its private key. Both exchangers
 * come from the factory overrides, which first reject parameters without a server certificate. The
 * server sends no key-exchange message of its own, and IsServerCertificateCompatible decides
 * whether a certificate can carry this exchange at all.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;
using X509Certificate2Ex = SolteLio.Security.Cryptography.X509Certificates.X509Certificate2Ex;

namespace SolteLio.Net.Security.Tls
{
	/// <summary>
	/// The basic RSA cipher key exchange.
	/// </summary>
	public class TlsRsaKeyExchange : TlsKeyExchange
	{
		private class RsaClientKeyExchanger : ITlsClientKeyExchanger
		{
			private readonly TlsRsaPreMasterSecret _preMasterSecret;

			public RsaClientKeyExchanger(TlsClientKeyExchangerParameters parameters)
			{
				// The secret is created first because both the encrypted message and the
				// PreMasterSecret property are built from this one value.
				_preMasterSecret = new TlsRsaPreMasterSecret(parameters.ProtocolVersion, parameters.Suite.Rng);

				// A separate certificate is built from the raw bytes and disposed when the block
				// ends, so the caller's certificate object is never disposed here.
				using (var certificate = new X509Certificate2(parameters.ServerCertificate.RawData))
				{
					RSA? publicKey = X509Certificate2Ex.GetRSAPublicKey(certificate);

					if (publicKey == null)
					{
						// A certificate without an RSA public key cannot carry this exchange, so
						// the handshake is aborted with a handshake-failure alert.
						throw new TlsAlertException(TlsAlert.HandshakeFailure);
					}

					byte[] encryptedPreMasterSecret = publicKey.Encrypt(_preMasterSecret.ToArray(),
					                                                    RSAEncryptionPadding.Pkcs1);

					// The ciphertext gets a length prefix sized for vectors of up to
					// MaxEncryptedPreMasterSecretLength bytes, and the server skips a prefix of
					// the same size.
					byte[] lengthBytes = TlsVectors.GetLengthBytes(encryptedPreMasterSecret.Length,
					                                               TlsRsaKeyExchange.MaxEncryptedPreMasterSecretLength);

					this.KeyExchange = new TlsClientKeyExchange(new BytesBuilder(lengthBytes, encryptedPreMasterSecret).ToBytes());
				}
			}

			public TlsClientKeyExchange KeyExchange { get; }
			public Bytes PreMasterSecret => _preMasterSecret.ToBytes();
		}

		private class RsaServerKeyExchanger : ITlsServerKeyExchanger
		{
			/// <summary>
			/// This is the size of the length prefix in front of the ciphertext. It is computed
			/// once, in the static constructor, from the same maximum the client uses when writing
			/// the prefix.
			/// </summary>
			private static readonly int EncryptedPerMasterSecretVectorLength;

			private readonly TlsServerKeyExchangerParameters _parameters;

			public RsaServerKeyExchanger(TlsServerKeyExchangerParameters parameters)
			{
				_parameters = parameters;
			}

			public Bytes CalculatePreMasterSecret(X509Certificate2? clientCertificate,
			                                      [NotNull] TlsClientKeyExchange clientKeyExchange)
			{
				RSA? privateKey = _parameters.ServerCertificate.GetRSAPrivateKey();

				if (privateKey == null)
				{
					throw new TlsAlertException(TlsAlert.HandshakeFailure);
				}

				var parameters = clientKeyExchange.Parameters;
				// Only the prefix's size is skipped and its value is not read, so every byte after
				// it is treated as ciphertext.
				byte[] encryptedBytes = parameters.Skip(EncryptedPerMasterSecretVectorLength).ToArray();

				// the substitute secret is generated up front so that every kind of invalid input is handled the same way
				Bytes randomBytes = new TlsRsaPreMasterSecret(_parameters.ProtocolVersion, _parameters.Suite.Rng).ToBytes();

				byte[]? decryptedBytes;

				try
				{
					decryptedBytes = privateKey.Decrypt(encryptedBytes, RSAEncryptionPadding.Pkcs1);
				}
				catch (CryptographicException)
				{
					// A padding or decryption error joins the same path as a wrong length or wrong
					// version, instead of leaving this method as an exception.
					decryptedBytes = null;
				}

				Bytes bytes;

				// The decrypted secret is kept only when exactly 48 bytes come out and their first
				// two bytes match the expected protocol version. For example, a 47-byte result or
				// a differing version both return randomBytes, so the caller gets a secret in
				// every case and no exception shows which check failed.
				if (decryptedBytes == null || decryptedBytes.Length != TlsRsaPreMasterSecret.Length)
				{
					bytes = randomBytes;
				}
				else
				{
					TlsProtocolVersion decryptedVersion = TlsRsaPreMasterSecret.GetProtocolVersion(decryptedBytes);

					if (decryptedVersion != _parameters.ProtocolVersion)
					{
						bytes = randomBytes;
					}
					else
					{
						bytes = new Bytes(decryptedBytes);
					}
				}

				return bytes;
			}

			/// <summary>
			/// This is null because in the RSA exchange the client takes the key from the server
			/// certificate, and no ServerKeyExchange message is sent.
			/// </summary>
			public TlsServerKeyExchange? KeyExchange => null;

			static RsaServerKeyExchanger()
			{
				EncryptedPerMasterSecretVectorLength = TlsVectors.GetVariableLength(TlsRsaKeyExchange.MaxEncryptedPreMasterSecretLength);
			}
		}

		private const int MaxEncryptedPreMasterSecretLength = 65535;

		public override TlsKeyExchangeAlgorithm Algorithm => TlsKeyExchangeAlgorithm.Rsa;
		public override bool IsAuthenticated => true;

		public override ITlsClientKeyExchanger CreateClientKeyExchanger([NotNull] TlsClientKeyExchangerParameters parameters)
		{
			Validate.Argument.IsNotNull("parameters.ServerCertificate", parameters.ServerCertificate);

			return new RsaClientKeyExchanger(parameters);
		}

		public override ITlsServerKeyExchanger CreateServerKeyExchanger([NotNull] TlsServerKeyExchangerParameters parameters)
		{
			Validate.Argument.IsNotNull("parameters.ServerCertificate", parameters.ServerCertificate);

			return new RsaServerKeyExchanger(parameters);
		}

		public override bool IsServerCertificateCompatible(X509Certificate2? certificate)
		{
			if (certificate == null)
			{
				return false;
			}

			{
				// check the public key algorithm
				const string oidRsa = "1.2.840.113549.1.1.1";
				if (certificate.PublicKey.Oid.Value != oidRsa)
				{
					// key is not RSA
					return false;
				}
			}

			{
				// read extensions list and confirm if the public key is allowed to be used for encryption
				const string oidKeyUsage = "2.5.29.15";

				// A certificate with no key-usage extension passes this loop; only a key-usage
				// extension that is present and lacks KeyEncipherment rejects it.
				foreach (var extension in certificate.Extensions)
				{
					if (extension.Oid.Value == oidKeyUsage)
					{
						// An extension with the key-usage OID that is not exposed as
						// X509KeyUsageExtension is not inspected and does not reject the
						// certificate.
						if (extension is X509KeyUsageExtension keyUsage)
						{
							if ((keyUsage.KeyUsages & X509KeyUsageFlags.KeyEncipherment) == 0)
							{
								// key cannot be used for RSA
								return false;
							}
						}
					}
				}
			}

			return true;
		}
	}
}
