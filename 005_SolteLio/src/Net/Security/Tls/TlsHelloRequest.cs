/*
 * Wraps a HelloRequest handshake message, keeping its body unchanged so ToHandshake reproduces the
 * bytes FromHandshake received.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsHelloRequest
    {
        private readonly Bytes _padding;

        public static TlsHelloRequest FromHandshake([NotNull] TlsHandshake handshake)
        {
            Validate.Argument.IsEqualTo("handshake.Type", handshake.Type, TlsHandshakeType.HelloRequest);

            // The body is not interpreted; it is stored as padding and echoed back.
            var padding = handshake.Body;

            return new TlsHelloRequest(padding);
        }

        public TlsHelloRequest([NotNull] Bytes padding) => _padding = padding;

        public TlsHandshake ToHandshake() => new TlsHandshake(TlsHandshakeType.HelloRequest, _padding);
    }
}
