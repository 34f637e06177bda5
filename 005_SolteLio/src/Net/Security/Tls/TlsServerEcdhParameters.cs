/*
 * Pairs the EC curve parameters with the server's EC point and serializes them back to back, curve
 * first. Reading consumes them in the same order, and Length is the sum of both parts' lengths,
 * with no prefix of its own.
 */
using System.IO;
using SolteLio.IO;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
	public class TlsServerEcdhParameters : IBinary
	{
		public static TlsServerEcdhParameters Read([NotNull] BinaryReader reader)
		{
			return new TlsServerEcdhParameters(reader);
		}

		public TlsServerEcdhParameters([NotNull] TlsEcParameters parameters,
		                               [NotNull] TlsEcPoint point)
		{
			this.Parameters = parameters;
			this.Point = point;
		}

		public TlsServerEcdhParameters([NotNull] BinaryReader reader)
		{
			this.Parameters = TlsEcParameters.Read(reader);
			this.Point = TlsEcPoint.Read(reader);
		}

		public TlsEcParameters Parameters { get; }
		public TlsEcPoint Point { get; }

		public void Write([NotNull] BinaryWriter writer)
		{
			this.Parameters.Write(writer);
			this.Point.Write(writer);
		}

		public int Length => Parameters.Length + Point.Length;
	}
}
