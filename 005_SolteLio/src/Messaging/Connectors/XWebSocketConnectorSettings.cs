/*
 * Holds the options for opening a client WebSocket connection to a ws or wss address: redirect
 * limits, proxy, socket profile, a forwarded-for string, IPv4 preference, and the factory that
 * turns the opened WebSocket into a stream. The Uri is fixed at construction, while the rest can
 * be set afterwards.
 */
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.WebSockets;
using SolteLio.Net.Sockets;
using PostSharp.Patterns.Contracts;
using System;
using System.Net;
using System.Net.WebSockets;
using System.Security.Cryptography.X509Certificates;

namespace SolteLio.Messaging.Connectors
{
    public class XWebSocketConnectorSettings : XSettings
    {
        #region Constructors

        /// <summary>
        /// Starts on the default, so StreamFactory never returns null.
        /// </summary>
        private Func<XInitiatorStreamSettings, WebSocket, IXStream> _streamFactory = DefaultStreamFactory;

        private static IXStream DefaultStreamFactory(XInitiatorStreamSettings settings,WebSocket socket)
        {
            return new XWebSocketInitiatorStream(socket, true, settings);
        }

        public XWebSocketConnectorSettings([NotNull]Uri uri)
        {         
            Validate.Argument.IsOneOf("uri.Scheme", uri.Scheme, new[] {"ws","wss"});
            Uri = uri;
        }
        #endregion

        #region Properties

        public bool AllowRedirects { get; set; }

        int maxRedirects = 5;

        /// <summary>
        /// The PostSharp contract rejects zero or negative assignments; the initial 5 never goes
        /// through the setter.
        /// </summary>
        [GreaterThan(0)]
        public int MaxRedirects
        {
            get => maxRedirects;
            set
            {
                maxRedirects = value;
            }
        }

        public IWebProxy Proxy { get; set; }

        public ISocketProfile SocketProfile { get; set; }

        public Func<XInitiatorStreamSettings, WebSocket, IXStream> StreamFactory
        {
            get => _streamFactory;
            // Assigning null restores the default factory.
            set => _streamFactory = value ?? DefaultStreamFactory;
        }

        public Uri Uri { get; }

        public string ForwardedFor { get; set; }

        public bool PreferIPv4 { get; set; }
        #endregion
    }
}
