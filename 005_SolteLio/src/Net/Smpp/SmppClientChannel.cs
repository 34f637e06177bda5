/*
 * Opens a client SMPP connection by connecting an IPv4 TCP socket to the configured host and port,
 * then, when TLS is enabled, layering a TLS client stream on top that authenticates against that
 * same host name. The resulting stream is what the base channel reads and writes through Stream.
 * Settings are fixed at construction, and disposal releases the stream.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Net.Security.Tls;
using SolteLio.Net.Sockets;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    public class SmppClientChannel : SmppChannel
    {
        private readonly SmppClientChannelSettings _settings;
        private Stream _stream;


        public SmppClientChannel([NotNull] SmppClientChannelSettings settings) => _settings = settings.AsSealed();

        public SmppClientChannel(DnsEndPoint remoteEndPoint) : this(new SmppClientChannelSettings(remoteEndPoint))
        {
        }

        protected override void OnDisposing()
        {
            // Disposes _stream only when it was set; before a successful open it is null and the
            // using block does nothing.
            using (_stream) {}
            base.OnDisposing();
        }

        protected override Stream Stream => _stream;

        protected override async Task OpenAsyncCore(AsyncOptions asyncOptions)
        {
            ThrowIfOpen();
            ThrowIfDisposed();

            using (var scope = new DisposeScope())
            {
                var socket = scope.Add(() => new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp));
                await socket.ConnectAsync(new DnsEndPoint(_settings.RemoteEndpoint.Host, _settings.RemoteEndpoint.Port), asyncOptions);

                Stream stream = scope.Add(() => new NetworkStream(socket, ownsSocket: true));

                if (_settings.IsTlsEnabled)
                {
                    // This copy exists because stream is reassigned below, so the lambda still
                    // wraps the network stream and not the TLS one.
                    var innerStream = stream;
                    var tlsStream = scope.Add(() => new TlsClientStream(new TlsClientStreamSettings(_settings.RemoteEndpoint.Host, innerStream)));
                    Faultable.TryFaultWith(tlsStream);
                    await tlsStream.AuthenticateAsync(asyncOptions);
                    stream = tlsStream;
                }

                _stream = scope.Complete(stream);
            }

            Tracer.For(this).Verbose("SmppClientChannel has been opened.");
        }
    }
}
