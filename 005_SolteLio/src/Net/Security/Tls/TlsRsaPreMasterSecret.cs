using System;
using System.IO;
using System.Security.Cryptography;
using SolteLio.IO;
using SolteLio.Security.Cryptography;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
	/// <summary>
	/// It is the pre master secret used in the RSA key exchange.
	/// </summary>
	public class TlsRsaPreMasterSecret : IBinary
	{
		/// <summary>
		/// It is the length of the pre master secret.
		/// </summary>
		public const int Length = 48;

		/// <summary>
		/// It is the length of the pre master secret random portion.
		/// </summary>
		public const int RandomLength = 46;

		/// <summary>
		/// Reads the first two bytes as major and minor version; the buffer must hold at least 2
		/// bytes.
		/// </summary>
		public static TlsProtocolVersion GetProtocolVersion([NotNull] byte[] buffer)
		{
			Validate.Argument.IsGreaterThanOrEqualTo("buffer.Length", buffer.Length, 2);

			return new TlsProtocolVersion(buffer[0], buffer[1]);
		}

		public static TlsRsaPreMasterSecret Read([NotNull] BinaryReader reader)
		{
			return new TlsRsaPreMasterSecret(reader);
		}

		/// <summary>
		/// Reads 2 version bytes followed by 46 random bytes, 48 in total.
		/// </summary>
		public TlsRsaPreMasterSecret([NotNull] BinaryReader reader)
		{
			this.ProtocolVersion = TlsProtocolVersion.Read(reader);
			this.Random = Bytes.Read(reader, TlsRsaPreMasterSecret.RandomLength);
		}

		public TlsRsaPreMasterSecret([NotNull] TlsProtocolVersion protocolVersion,
		                             [NotNull] RandomNumberGenerator rng)
		{
			this.ProtocolVersion = protocolVersion;
			// Draws 46 fresh random bytes for every instance, so each call yields a different
			// secret.
			this.Random = new Bytes(rng.GetBytes(TlsRsaPreMasterSecret.RandomLength));
		}

		public TlsRsaPreMasterSecret([NotNull] TlsProtocolVersion protocolVersion,
		                             [NotNull] Bytes random)
		{
			// The random part must be exactly 46 bytes so that the written form is always 48
			// bytes.
			Validate.Argument.IsEqualTo("random.Length", random.Length, TlsRsaPreMasterSecret.RandomLength);

			this.ProtocolVersion = protocolVersion;
			this.Random = random;
		}

		public TlsProtocolVersion ProtocolVersion { get; }
		public Bytes Random { get; }

		public void Write([NotNull] BinaryWriter writer)
		{
			writer.Write(this.ProtocolVersion);
			writer.Write(this.Random);
		}

		/// <summary>
		/// Fixed at 48 no matter what; Write always produces this many bytes.
		/// </summary>
		int IBinary.Length => Length;
	}
}
