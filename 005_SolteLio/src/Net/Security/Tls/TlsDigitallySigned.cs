using System.IO;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
	/// <summary>
	/// A TLS 1.2 digitally-signed struct: the hash and signature algorithm bytes followed by the
	/// signature as a vector of at most 65535 bytes.
	/// </summary>
	public class TlsDigitallySigned : IBinary
	{
		public const int MaxSignatureLength = 65535;

		public static readonly int SignatureVectorLength = TlsVectors.GetVariableLength(MaxSignatureLength);

		public static TlsDigitallySigned Read([NotNull] BinaryReader reader)
		{
			return new TlsDigitallySigned(reader);
		}

		public TlsDigitallySigned(TlsHashAlgorithm hashAlgorithm, TlsSignatureAlgorithm signatureAlgorithm, [NotNull] Bytes signature)
		{
			HashAlgorithm = hashAlgorithm;
			SignatureAlgorithm = signatureAlgorithm;
			Signature = signature;
		}

		public TlsDigitallySigned([NotNull] BinaryReader reader)
		{
			HashAlgorithm = (TlsHashAlgorithm)reader.ReadByte();
			SignatureAlgorithm = (TlsSignatureAlgorithm)reader.ReadByte();
			Signature = reader.ReadVectorBytes(MaxSignatureLength);
		}

		public TlsHashAlgorithm HashAlgorithm { get; }
		public TlsSignatureAlgorithm SignatureAlgorithm { get; }
		public Bytes Signature { get; }

		public void Write([NotNull] BinaryWriter writer)
		{
			writer.Write((byte)HashAlgorithm);
			writer.Write((byte)SignatureAlgorithm);
			writer.WriteVector(Signature, MaxSignatureLength);
		}

		public int Length => 2 + SignatureVectorLength + Signature.Length;
	}
}
