/*
 * Listens for TCP clients and turns each accepted connection into an IXStream.
 * XTcpAcceptorSettings supplies the endpoint, socket profile and stream factory. The acceptor
 * binds and starts listening in its constructor, so the port is held from construction until
 * disposal. Each AcceptAsync call waits for one client, applies the profile, wraps the socket
 * through the factory and tags the stream with its remote address and protocol. Failures go to the
 * acceptor's fault state and are rethrown.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reactive.Subjects;
using System.Threading.Tasks;

using SolteLio.Diagnostics;
using SolteLio.IO;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.IO;
using SolteLio.Net.Sockets;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Acceptors
{
    public class XTcpAcceptorSettings : XSettings
    {
        public const Int32 DefaultPort = 5222;

        public XTcpAcceptorSettings([NotNull] IPEndPoint endpoint)
        {
            this.Endpoint = endpoint;
        }

        /// <summary>
        /// Listens on the IPv6 wildcard address at port 5222. With the dual-mode option set in
        /// CreateSocket, this also receives IPv4 clients.
        /// </summary>
        public XTcpAcceptorSettings()
            : this(new IPEndPoint(IPAddress.IPv6Any, DefaultPort))
        {
        }

        public XTcpAcceptorSettings(Int32 port)
            : this(new IPEndPoint(IPAddress.IPv6Any, port))
        {
        }

        public IPEndPoint Endpoint { get; }

        public ISocketProfile SocketProfile
        {
            get { return _socketProfile; }
            // Assigning null restores the default profile instead of storing null.
            set { _socketProfile = value ?? SolteLio.Net.Sockets.SocketProfile.Default; }
        }

        public Func<XReceiverStreamSettings, Socket, IXStream> StreamFactory
        {
            get { return _streamFactory; }
            set { _streamFactory = value ?? DefaultStreamFactory; }
        }

        /// <summary>
        /// The network stream takes ownership of the socket, and the receiver stream is given
        /// ownsStream: true for the network stream, so disposing the returned stream is meant to
        /// close the whole chain.
        /// </summary>
        private static IXStream DefaultStreamFactory(XReceiverStreamSettings settings, Socket socket)
        {
            return Guard.New(() => new NetworkStream(socket, ownsSocket: true))
                .New(x => x.AsThrowIfDisposed())
                .Get(x => new XIOReceiverStream(x, ownsStream: true, settings: settings));
        }

        private Func<XReceiverStreamSettings, Socket, IXStream> _streamFactory = DefaultStreamFactory;
        private ISocketProfile _socketProfile = SolteLio.Net.Sockets.SocketProfile.Default;
    }

    public class XTcpAcceptor : XAcceptor
    {
        public XTcpAcceptor([NotNull] XTcpAcceptorSettings settings)
        {
            this._settings = settings.AsSealed();
            // Binding happens here, so an endpoint that is already in use surfaces as an exception
            // from this constructor.
            this._socket = CreateSocket(this._settings);
        }

        protected override void OnDisposing()
        {
            // The using block disposes the socket even if Shutdown throws. Shutdown is attempted
            // only on a connected socket, and base disposal runs afterwards.
            using (this._socket)
            {
                if (this._socket.Connected)
                {
                    this._socket.Shutdown(SocketShutdown.Both);
                }
            }
            base.OnDisposing();
        }

        [Trace]
        public override async Task<IXStream> AcceptAsync
            (
            [NotNull] XReceiverStreamSettings settings,
            AsyncOptions asyncOptions
            )
        {
            this.ThrowIfDisposed();
            this.ThrowIfFaulted();

            IXStream stream = null;

            try
            {
                // Accept a new client connection.
                Socket socket = await this._socket.AcceptAsync(asyncOptions);
                Tracer.For(this).Verbose($"{socket.RemoteEndPoint} connected.");

                // Applies the configured socket profile to the socket.
                this._settings.SocketProfile.Apply(socket);

                // Wrap the socket in an IO stream and set the remote address stream property to the remote IP address of the client.
                var endpoint = socket.RemoteEndPoint as IPEndPoint;
                // The endpoint is read before the factory runs. If it is not an IPEndPoint, the
                // remote address property is simply left unset.
                stream = this._settings.StreamFactory(settings, socket);

                // Set common stream properties.
                if (endpoint != null)
                    stream.Properties.SetValue(XStreamProperties.RemoteIPAddress, endpoint.Address);
                stream.Properties.SetValue(XStreamProperties.Protocol, "tcp");
            }
            catch (Exception exception)
            {
                // Every exception is passed to the fault state with HandleSocketException as the
                // classifier and then rethrown unchanged, so the caller still receives the
                // original failure.
                this.Faultable.TryFault(exception, HandleSocketException);
                throw;
            }

            return stream;
        }

        private static Socket CreateSocket(XTcpAcceptorSettings settings)
        {
            IPEndPoint endpoint = settings.Endpoint;

            return Guard.New(() => new Socket(endpoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp))
                .Do(x =>
                {
                    // Allow both IPv4 and IPv6 connections.
                    if (endpoint.AddressFamily == AddressFamily.InterNetworkV6)
                        x.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.IPv6Only, optionValue: 0);

                    x.Bind(endpoint);

                    // Queue up to the maximum number of allowed connections for the socket.
                    x.Listen(Int32.MaxValue);
                })
                .Get();
        }

        /// <summary>
        /// Returns true for ObjectDisposedException, SocketException and an IOException whose inner
        /// exception is a SocketException; any other exception returns false.
        /// </summary>
        private static Boolean HandleSocketException(Exception exception)
        {
            // Disposing of the Socket while waiting for a connection can cause this exception and ObjectDisposedException.
            // These exceptions can safely be ignored.
            if (exception is ObjectDisposedException)
                return true;

            if (exception is SocketException)
                return true;

            if ((exception as IOException)?.InnerException is SocketException)
                return true;

            return false;
        }

        private readonly Socket _socket;
        private readonly XTcpAcceptorSettings _settings;
    }
}
