/*
 * Reads and writes the Diffie-Hellman values a server sends: the prime, the generator and the
 * server public value, in that order. Each value is a length-prefixed vector of at most 65535
 * bytes. The reading constructor and Write use the same order, so a written object reads back with
 * equal fields. Length adds each prefix size to its content length, and the prefix sizes are
 * computed once in the static constructor.
 */
using System.IO;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
	public class TlsServerDhParameters : IBinary
	{
		public const int MaxGeneratorLength = 65535;
		public const int MaxPrimeLength = 65535;
		public const int MaxServerPublicLength = 65535;

		public static readonly int GeneratorVectorLength;
		public static readonly int PrimeVectorLength;
		public static readonly int ServerPublicVectorLength;

		public static TlsServerDhParameters Read([NotNull] BinaryReader reader)
		{
			return new TlsServerDhParameters(reader);
		}

		public TlsServerDhParameters([NotNull] Bytes prime,
		                             [NotNull] Bytes generator,
		                             [NotNull] Bytes serverPublic)
		{
			this.Prime = prime;
			this.Generator = generator;
			this.ServerPublic = serverPublic;
		}

		/// <summary>
		/// The field order here must match Write; changing one without the other breaks reading
		/// back what was written.
		/// </summary>
		public TlsServerDhParameters([NotNull] BinaryReader reader)
		{
			this.Prime = reader.ReadVectorBytes(TlsServerDhParameters.MaxPrimeLength);
			this.Generator = reader.ReadVectorBytes(TlsServerDhParameters.MaxGeneratorLength);
			this.ServerPublic = reader.ReadVectorBytes(TlsServerDhParameters.MaxServerPublicLength);
		}

		public Bytes Generator { get; }
		public Bytes Prime { get; }
		public Bytes ServerPublic { get; }

		public void Write([NotNull] BinaryWriter writer)
		{
			writer.WriteVector(this.Prime, TlsServerDhParameters.MaxPrimeLength);
			writer.WriteVector(this.Generator, TlsServerDhParameters.MaxGeneratorLength);
			writer.WriteVector(this.ServerPublic, TlsServerDhParameters.MaxServerPublicLength);
		}

		/// <summary>
		/// For example, a 256-byte prime, a 1-byte generator and a 256-byte public value give 513
		/// plus the three prefix sizes.
		/// </summary>
		public int Length => PrimeVectorLength + Prime.Length +
		                     GeneratorVectorLength + Generator.Length +
		                     ServerPublicVectorLength + ServerPublic.Length;

		static TlsServerDhParameters()
		{
			GeneratorVectorLength = TlsVectors.GetVariableLength(MaxGeneratorLength);
			PrimeVectorLength = TlsVectors.GetVariableLength(MaxPrimeLength);
			ServerPublicVectorLength = TlsVectors.GetVariableLength(MaxServerPublicLength);
		}
	}
}
