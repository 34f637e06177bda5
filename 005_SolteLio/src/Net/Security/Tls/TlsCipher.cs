/*
 * Provides shared cipher instances: 128- and 256-bit AES in CBC and GCM modes, plus a null cipher.
 * The null cipher reports zero for every length and returns the shared null encryptor and
 * decryptor.
 */
namespace SolteLio.Net.Security.Tls;

using System;
using SolteLio.Security.Cryptography;
using PostSharp.Patterns.Contracts;

public static class TlsCipher
{
		public static readonly ITlsCipher Aes128Cbc = new TlsAesCbcCipher.Aes128CbcCipher();
		public static readonly ITlsCipher Aes128Gcm = new TlsAesGcmCipher.Aes128GcmCipher();
		public static readonly ITlsCipher Aes256Cbc = new TlsAesCbcCipher.Aes256CbcCipher();
		public static readonly ITlsCipher Aes256Gcm = new TlsAesGcmCipher.Aes256GcmCipher();
		public static readonly ITlsCipher Null = new NullCipher();

	/// <summary>
	/// Ignores its parameters. Its zero key and IV lengths mean it adds no bytes to a suite's key
	/// expansion, and its zero BlockLength makes GenerateIV return nothing.
	/// </summary>
	private class NullCipher : ITlsCipher
	{
		public ITlsDecryptor CreateDecryptor([NotNull] TlsCipherParameters parameters)
		{
			return TlsDecryptor.Null;
		}

				public ITlsEncryptor CreateEncryptor([NotNull] TlsCipherParameters parameters)
		{
			return TlsEncryptor.Null;
		}

		public TlsCipherAlgorithm Algorithm
		{
			get
			{
				return TlsCipherAlgorithm.Null;
			}
		}

		public int BlockLength
		{
			get
			{
				return 0;
			}
		}

		public int FixedIVLength
		{
			get
			{
				return 0;
			}
		}

		public int KeyLength
		{
			get
			{
				return 0;
			}
		}

		public int RecordIVLength
		{
			get
			{
				return 0;
			}
		}

		public TlsCipherType Type
		{
			get
			{
				return TlsCipherType.Stream;
			}
		}
	}
}
