/*
 * Wraps the ClientKeyExchange handshake body as opaque parameter bytes. FromHandshake checks the
 * type and keeps the body as it is, and ToHandshake wraps the same bytes back into a handshake.
 * Empty is a shared instance over an empty byte sequence.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    // https://tools.ietf.org/html/rfc5246#section-7.4.7

    public class TlsClientKeyExchange
    {
        public static readonly TlsClientKeyExchange Empty;

        static TlsClientKeyExchange()
        {
            Empty = new TlsClientKeyExchange(Bytes.Empty);
        }

        public static TlsClientKeyExchange FromHandshake([NotNull] TlsHandshake handshake)
        {
            Validate.Argument.IsEqualTo("handshake.Type", handshake.Type, TlsHandshakeType.ClientKeyExchange);

            return new TlsClientKeyExchange(handshake.Body);
        }

        public TlsClientKeyExchange([NotNull] Bytes parameters)
        {
            Parameters = parameters;
        }

        public Bytes Parameters { get; }

        public TlsHandshake ToHandshake() => new TlsHandshake(TlsHandshakeType.ClientKeyExchange, Parameters);
    }
}
