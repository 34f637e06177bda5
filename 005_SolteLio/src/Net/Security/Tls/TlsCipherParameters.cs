/*
 * Carries the negotiated suite and the local and remote key sets into ITlsCipher's encryptor and
 * decryptor factories; all three are set once in the constructor.
 */
namespace SolteLio.Net.Security.Tls;

using PostSharp.Patterns.Contracts;

public class TlsCipherParameters
{
	public TlsCipherParameters([NotNull] TlsCipherSuite suite, [NotNull] TlsKeys localKeys, [NotNull] TlsKeys remoteKeys)
	{
		Suite = suite;
		LocalKeys = localKeys;
		RemoteKeys = remoteKeys;
	}


	public TlsCipherSuite Suite { get; }

	public TlsKeys LocalKeys { get; }

	public TlsKeys RemoteKeys { get; }
}
