/*
 * Wraps a ServerKeyExchange handshake body as opaque bytes and leaves their meaning to the key
 * exchange. FromHandshake rejects other handshake types, and ToHandshake passes the same bytes
 * back under the ServerKeyExchange type.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
	public class TlsServerKeyExchange
	{
		public static TlsServerKeyExchange FromHandshake([NotNull] TlsHandshake handshake)
		{
			Validate.Argument.IsEqualTo("handshake.Type", handshake.Type, TlsHandshakeType.ServerKeyExchange);

			return new TlsServerKeyExchange(handshake.Body);
		}

		public TlsServerKeyExchange([NotNull] Bytes parameters)
		{
			this.Parameters = parameters;
		}

		public Bytes Parameters { get; }

		public TlsHandshake ToHandshake()
		{
			return new TlsHandshake(TlsHandshakeType.ServerKeyExchange, this.Parameters);
		}
	}
}
