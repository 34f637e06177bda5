/*
 * Groups the master secret with the client and server randoms. The constructor stores the given
 * references unchanged, and nothing is derived or computed here.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
	public class TlsSecurityParameters
	{
		public TlsSecurityParameters([NotNull] Bytes masterSecret,
		                             [NotNull] TlsRandom clientRandom,
		                             [NotNull] TlsRandom serverRandom)
		{
			this.MasterSecret = masterSecret;
			this.ClientRandom = clientRandom;
			this.ServerRandom = serverRandom;
		}

		public TlsRandom ClientRandom { get; }
		public Bytes MasterSecret { get; }
		public TlsRandom ServerRandom { get; }
	}
}
