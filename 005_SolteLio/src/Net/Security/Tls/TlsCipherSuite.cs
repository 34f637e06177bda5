/*
 * Defines TLS cipher suites as bundles of cipher, MAC, hash, PRF and key exchange, and derives
 * handshake secrets from them. The PRF first turns the pre-master secret and both randoms into a
 * 48-byte master secret. That secret then feeds two things: the key expansion, which
 * CalculateClientServerKeys slices into per-side MAC keys, cipher keys and fixed IVs, and the
 * Finished verify data, which is seeded by a hash of the handshake messages. Find maps a suite
 * code to a built-in singleton, falling back to suites added through Register. Randoms, session
 * ids and IVs all come from the suite's Rng.
 */
namespace SolteLio.Net.Security.Tls;

using System.Collections.Concurrent;
using System.Security.Cryptography;
using SolteLio.IO;
using SolteLio.Security.Cryptography;
using PostSharp.Patterns.Contracts;

public abstract class TlsCipherSuite
{
	public const string ClientFinishedLabel = "client finished";
	public const int DefaultVerifyDataLength = 12;
	public const string KeyExpansionLabel = "key expansion";
	public const string MasterSecretLabel = "master secret";
	public const int MasterSecretLength = 48;
	public const string ServerFinishedLabel = "server finished";

	public static readonly TlsCipherSuite NullWithNullNull = new NullWithNullNullCipherSuite();

	/// <summary>
	/// Holds suites added through Register, keyed by code, and lets registration and lookup run on
	/// different threads. Find consults it only for codes its switch does not name.
	/// </summary>
	private static readonly ConcurrentDictionary<TlsCipherSuiteCode, TlsCipherSuite> Suites = new ();


	public static readonly TlsCipherSuite EcdheRsaWithAes128CbcSha = new EcdheRsaWithAes128CbcShaCipherSuite();

	public static readonly TlsCipherSuite EcdheRsaWithAes128CbcSha256 = new EcdheRsaWithAes128CbcSha256CipherSuite();

	public static readonly TlsCipherSuite EcdheRsaWithAes128GcmSha256 = new EcdheRsaWithAes128GcmSha256CipherSuite();

	public static readonly TlsCipherSuite EcdheRsaWithAes256CbcSha = new EcdheRsaWithAes256CbcShaCipherSuite();

	public static readonly TlsCipherSuite EcdheRsaWithAes256CbcSha384 = new EcdheRsaWithAes256CbcSha384CipherSuite();

	public static readonly TlsCipherSuite EcdheRsaWithAes256GcmSha384 = new EcdheRsaWithAes256GcmSha384CipherSuite();

	public static readonly TlsCipherSuite RsaWithAes128CbcSha = new RsaWithAes128CbcShaCipherSuite();

	public static readonly TlsCipherSuite RsaWithAes128CbcSha256 = new RsaWithAes128CbcSha256CipherSuite();

	public static readonly TlsCipherSuite RsaWithAes256CbcSha = new RsaWithAes256CbcShaCipherSuite();

	public static readonly TlsCipherSuite RsaWithAes256CbcSha256 = new RsaWithAes256CbcSha256CipherSuite();


	/// <summary>
	/// Builds a new SecureRandomNumberGenerator on every access, so each call through the default
	/// Rng uses a fresh instance.
	/// </summary>
	public static RandomNumberGenerator DefaultRng => new SecureRandomNumberGenerator();
	
	/// <summary>
	/// A later registration for the same code replaces the earlier one. Registering a code that
	/// Find's switch already handles has no effect on Find.
	/// </summary>
	public static void Register([NotNull] TlsCipherSuite suite)
	{
		Suites[suite.Code] = suite;
	}
	
	public abstract ITlsCipher Cipher { get; }

	public abstract TlsCipherSuiteCode Code { get; }

	public abstract ITlsHash Hash { get; }

	public abstract TlsKeyExchange KeyExchange { get; }

	public abstract ITlsMac Mac { get; }

	public abstract ITlsPrf Prf { get; }

	/// <summary>
	/// Every Generate method reads this property once per call, so overriding it redirects all
	/// random material the suite produces.
	/// </summary>
	public virtual RandomNumberGenerator Rng => DefaultRng;

	public virtual int VerifyDataLength => DefaultVerifyDataLength;

	/// <summary>
	/// Splits the key expansion in fixed order: client MAC key, server MAC key, client key, server
	/// key, client IV, server IV. For example, with MAC key length 32, key length 16 and fixed IV
	/// length 4, the 104 bytes split at offsets 0, 32, 64, 80, 96 and 100. The lengths are read
	/// here and again inside CalculateKeyExpansion, so an override of either method must keep the
	/// two layouts in step.
	/// </summary>
	public virtual TlsClientServerKeys CalculateClientServerKeys([NotNull] TlsSecurityParameters parameters)
	{
		var macKeyLength = Mac.KeyLength;
		var keyLength = Cipher.KeyLength;
		var fixedIVLength = Cipher.FixedIVLength;
		var keyExpansion = CalculateKeyExpansion(parameters);
		var clientMacKey = new Bytes(keyExpansion, 0, macKeyLength);
		var serverMacKey = new Bytes(keyExpansion, macKeyLength, macKeyLength);
		var clientKey = new Bytes(keyExpansion, 2 * macKeyLength, keyLength);
		var serverKey = new Bytes(keyExpansion, 2 * macKeyLength + keyLength, keyLength);
		var clientIV = new Bytes(keyExpansion, 2 * macKeyLength + 2 * keyLength, fixedIVLength);
		var serverIV = new Bytes(keyExpansion, 2 * macKeyLength + 2 * keyLength + fixedIVLength, fixedIVLength);

		var result = new TlsClientServerKeys(
			new TlsKeys(clientKey, clientMacKey, clientIV),
			new TlsKeys(serverKey, serverMacKey, serverIV));
		return result;
	}

	/// <summary>
	/// Hashes the handshake data with the suite's Hash and uses the digest as the PRF seed under
	/// the client label. The output length is VerifyDataLength, 12 bytes by default. It differs
	/// from CalculateServerVerifyData only in the label.
	/// </summary>
	public virtual Bytes CalculateClientVerifyData([NotNull] Bytes masterSecret, [NotNull] Bytes handshakeData)
	{
		var result = Prf.Calculate(masterSecret, ClientFinishedLabel, Hash.Calculate(handshakeData), VerifyDataLength);
		return result;
	}

	public virtual Bytes CalculateKeyExpansion([NotNull] TlsSecurityParameters parameters)
	{
		var macKeyLength = Mac.KeyLength;
		var keyLength = Cipher.KeyLength;
		var fixedIVLength = Cipher.FixedIVLength;
		// Requests exactly the bytes the slicing needs. With zero key and IV lengths, as for the
		// null cipher, only MAC key bytes are requested.
		var expansionLength = 2 * macKeyLength + 2 * keyLength + 2 * fixedIVLength;
		// The seed puts the server random first, the reverse of CalculateMasterSecret. Swapping
		// either order changes every derived byte.
		var result = Prf.Calculate(
			parameters.MasterSecret,
			KeyExpansionLabel,
			parameters.ServerRandom.ToBytes() + parameters.ClientRandom.ToBytes(),
			expansionLength);
		return result;
	}

	/// <summary>
	/// Derives the fixed 48-byte master secret from the pre-master secret with the PRF, seeding it
	/// with the client random followed by the server random.
	/// </summary>
	public virtual Bytes CalculateMasterSecret([NotNull] Bytes preMasterSecret, [NotNull] TlsRandom clientRandom, [NotNull] TlsRandom serverRandom)
	{
		var result = Prf.Calculate(
			preMasterSecret,
			MasterSecretLabel,
			clientRandom.ToBytes() + serverRandom.ToBytes(),
			MasterSecretLength);
		return result;
	}

	public virtual Bytes CalculateServerVerifyData([NotNull] Bytes masterSecret, [NotNull] Bytes handshakeData)
	{
		var result = Prf.Calculate(masterSecret, ServerFinishedLabel, Hash.Calculate(handshakeData), VerifyDataLength);
		return result;
	}

	public virtual TlsRandom GenerateClientRandom()
	{
		var result = new TlsRandom(Rng);
		return result;
	}

	/// <summary>
	/// Produces one cipher block of random bytes. For the null cipher BlockLength is 0, so GetBytes
	/// receives 0 and yields an empty array.
	/// </summary>
	public virtual Bytes GenerateIV()
	{
		var result = new Bytes(Rng.GetBytes(Cipher.BlockLength));
		return result;
	}

	public virtual TlsRandom GenerateServerRandom()
	{
		var result = new TlsRandom(Rng);
		return result;
	}

	public virtual TlsSessionId GenerateSessionId()
	{
		var result = new TlsSessionId(Rng);
		return result;
	}

	/// <summary>
	/// Resolves a code to its built-in singleton first, so built-in codes always map to the same
	/// shared instance whatever has been registered.
	/// </summary>
	public static TlsCipherSuite Find(TlsCipherSuiteCode code)
	{
		switch (code)
		{
			case TlsCipherSuiteCode.NullWithNullNull:
				return NullWithNullNull;
			case TlsCipherSuiteCode.RsaWithAes128CbcSha256:
				return RsaWithAes128CbcSha256;
			case TlsCipherSuiteCode.RsaWithAes256CbcSha256:
				return RsaWithAes256CbcSha256;
			case TlsCipherSuiteCode.RsaWithAes128CbcSha:
				return RsaWithAes128CbcSha;
			case TlsCipherSuiteCode.RsaWithAes256CbcSha:
				return RsaWithAes256CbcSha;
			case TlsCipherSuiteCode.EcdheRsaWithAes128CbcSha:
				return EcdheRsaWithAes128CbcSha;
			case TlsCipherSuiteCode.EcdheRsaWithAes128CbcSha256:
				return EcdheRsaWithAes128CbcSha256;
			case TlsCipherSuiteCode.EcdheRsaWithAes256CbcSha:
				return EcdheRsaWithAes256CbcSha;
			case TlsCipherSuiteCode.EcdheRsaWithAes256CbcSha384:
				return EcdheRsaWithAes256CbcSha384;
			case TlsCipherSuiteCode.EcdheRsaWithAes128GcmSha256:
				return EcdheRsaWithAes128GcmSha256;
			case TlsCipherSuiteCode.EcdheRsaWithAes256GcmSha384:
				return EcdheRsaWithAes256GcmSha384;
			// An unregistered code leaves result at its default, so Find returns null rather than
			// throwing, and callers must check.
			default:
				Suites.TryGetValue(code, out var result);
				return result;
		}
	}

	/// <summary>
	/// Pairs the null cipher and null MAC with a SHA-256 hash and PRF. Master secret, key expansion
	/// and verify data are still derived normally, while the cipher hands out the null encryptor
	/// and decryptor.
	/// </summary>
	private class NullWithNullNullCipherSuite : TlsCipherSuite
	{
		public override ITlsCipher Cipher => TlsCipher.Null;

		public override TlsCipherSuiteCode Code => TlsCipherSuiteCode.NullWithNullNull;

		public override ITlsHash Hash => TlsHash.Sha256;

		public override TlsKeyExchange KeyExchange => TlsKeyExchange.Null;

		public override ITlsMac Mac => TlsMac.Null;

		public override ITlsPrf Prf => TlsPrf.Sha256;
	}

	private class EcdheRsaWithAes128CbcSha256CipherSuite : TlsCipherSuite
	{
		public override ITlsCipher Cipher => TlsCipher.Aes128Cbc;

		public override TlsCipherSuiteCode Code => TlsCipherSuiteCode.EcdheRsaWithAes128CbcSha256;

		public override ITlsHash Hash => TlsHash.Sha256;

		public override TlsKeyExchange KeyExchange => TlsKeyExchange.EcdheRsa;

		public override ITlsMac Mac => TlsMac.Sha256;

		public override ITlsPrf Prf => TlsPrf.Sha256;
	}

	/// <summary>
	/// Uses a SHA-1 MAC but keeps the SHA-256 hash and PRF. The MAC choice sets the MAC key slice
	/// lengths, while secrets and Finished data still use SHA-256.
	/// </summary>
	private class EcdheRsaWithAes128CbcShaCipherSuite : TlsCipherSuite
	{
		public override ITlsCipher Cipher => TlsCipher.Aes128Cbc;

		public override TlsCipherSuiteCode Code => TlsCipherSuiteCode.EcdheRsaWithAes128CbcSha;

		public override ITlsHash Hash => TlsHash.Sha256;

		public override TlsKeyExchange KeyExchange => TlsKeyExchange.EcdheRsa;

		public override ITlsMac Mac => TlsMac.Sha1;

		public override ITlsPrf Prf => TlsPrf.Sha256;
	}

	/// <summary>
	/// GCM suites set Mac to TlsMac.Null, so the MAC key slices take that MAC's KeyLength and the
	/// rest of the key expansion holds cipher keys and fixed IVs.
	/// </summary>
	private class EcdheRsaWithAes128GcmSha256CipherSuite : TlsCipherSuite
	{
		public override ITlsCipher Cipher => TlsCipher.Aes128Gcm;

		public override TlsCipherSuiteCode Code => TlsCipherSuiteCode.EcdheRsaWithAes128GcmSha256;

		public override ITlsHash Hash => TlsHash.Sha256;

		public override TlsKeyExchange KeyExchange => TlsKeyExchange.EcdheRsa;

		public override ITlsMac Mac => TlsMac.Null;

		public override ITlsPrf Prf => TlsPrf.Sha256;
	}

	/// <summary>
	/// The SHA-384 suites switch hash, MAC and PRF together, so verify data and key expansion both
	/// come from SHA-384.
	/// </summary>
	private class EcdheRsaWithAes256CbcSha384CipherSuite : TlsCipherSuite
	{
		public override ITlsCipher Cipher => TlsCipher.Aes256Cbc;

		public override TlsCipherSuiteCode Code => TlsCipherSuiteCode.EcdheRsaWithAes256CbcSha384;

		public override ITlsHash Hash => TlsHash.Sha384;

		public override TlsKeyExchange KeyExchange => TlsKeyExchange.EcdheRsa;

		public override ITlsMac Mac => TlsMac.Sha384;

		public override ITlsPrf Prf => TlsPrf.Sha384;
	}

	private class EcdheRsaWithAes256CbcShaCipherSuite : TlsCipherSuite
	{
		public override ITlsCipher Cipher => TlsCipher.Aes256Cbc;

		public override TlsCipherSuiteCode Code => TlsCipherSuiteCode.EcdheRsaWithAes256CbcSha;

		public override ITlsHash Hash => TlsHash.Sha256;

		public override TlsKeyExchange KeyExchange => TlsKeyExchange.EcdheRsa;

		public override ITlsMac Mac => TlsMac.Sha1;

		public override ITlsPrf Prf => TlsPrf.Sha256;
	}

	private class EcdheRsaWithAes256GcmSha384CipherSuite : TlsCipherSuite
	{
		public override ITlsCipher Cipher => TlsCipher.Aes256Gcm;

		public override TlsCipherSuiteCode Code => TlsCipherSuiteCode.EcdheRsaWithAes256GcmSha384;

		public override ITlsHash Hash => TlsHash.Sha384;

		public override TlsKeyExchange KeyExchange => TlsKeyExchange.EcdheRsa;

		public override ITlsMac Mac => TlsMac.Null;

		public override ITlsPrf Prf => TlsPrf.Sha384;
	}

	private class RsaWithAes128CbcSha256CipherSuite : TlsCipherSuite
	{
		public override ITlsCipher Cipher => TlsCipher.Aes128Cbc;

		public override TlsCipherSuiteCode Code => TlsCipherSuiteCode.RsaWithAes128CbcSha256;

		public override ITlsHash Hash => TlsHash.Sha256;

		public override TlsKeyExchange KeyExchange => TlsKeyExchange.Rsa;

		public override ITlsMac Mac => TlsMac.Sha256;

		public override ITlsPrf Prf => TlsPrf.Sha256;
	}

	private class RsaWithAes128CbcShaCipherSuite : TlsCipherSuite
	{
		public override ITlsCipher Cipher => TlsCipher.Aes128Cbc;

		public override TlsCipherSuiteCode Code => TlsCipherSuiteCode.RsaWithAes128CbcSha;

		public override ITlsHash Hash => TlsHash.Sha256;

		public override TlsKeyExchange KeyExchange => TlsKeyExchange.Rsa;

		public override ITlsMac Mac => TlsMac.Sha1;

		public override ITlsPrf Prf => TlsPrf.Sha256;
	}

	private class RsaWithAes256CbcSha256CipherSuite : TlsCipherSuite
	{
		public override ITlsCipher Cipher => TlsCipher.Aes256Cbc;

		public override TlsCipherSuiteCode Code => TlsCipherSuiteCode.RsaWithAes256CbcSha256;

		public override ITlsHash Hash => TlsHash.Sha256;

		public override TlsKeyExchange KeyExchange => TlsKeyExchange.Rsa;

		public override ITlsMac Mac => TlsMac.Sha256;

		public override ITlsPrf Prf => TlsPrf.Sha256;
	}

	/// <summary>
	/// Like the other Sha suites, it pairs a SHA-1 MAC with a SHA-256 hash and PRF. Only the cipher
	/// key length differs from RsaWithAes128CbcSha.
	/// </summary>
	private class RsaWithAes256CbcShaCipherSuite : TlsCipherSuite
	{
		public override ITlsCipher Cipher => TlsCipher.Aes256Cbc;

		public override TlsCipherSuiteCode Code => TlsCipherSuiteCode.RsaWithAes256CbcSha;

		public override ITlsHash Hash => TlsHash.Sha256;

		public override TlsKeyExchange KeyExchange => TlsKeyExchange.Rsa;

		public override ITlsMac Mac => TlsMac.Sha1;

		public override ITlsPrf Prf => TlsPrf.Sha256;
	}
}
