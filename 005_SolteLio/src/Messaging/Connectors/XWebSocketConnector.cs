/*
 * Connects a websocket to a target URI and hands it to a configurable stream factory, optionally
 * wrapping the resulting stream so it can follow remote see-other-uri redirects. Cancellation
 * during the connect disposes the socket, and a shared one-shot flag decides whether cancellation
 * or completion wins that race. The redirect wrapper reconnects and retries only while opening.
 * During reads and writes it instead records the redirect target on the connector, so the next
 * ConnectAsync goes there, and rethrows. The connector's URI is therefore mutable state shared
 * with every wrapper it creates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Diagnostics;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.WebSockets;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Connectors
{
    public class XWebSocketConnector : IXConnector
    {
        /// <summary>
        /// Starts as the configured URI but can be replaced by a redirect wrapper, possibly from
        /// another thread, and is read by later connects.
        /// </summary>
        private volatile Uri _uri;

        public XWebSocketConnector(Uri uri)
            : this(new XWebSocketConnectorSettings(uri))
        { }

        public XWebSocketConnector([NotNull] XWebSocketConnectorSettings settings)
        {
            // The target URI is kept apart from Settings so that redirects can change where later
            // connects go, while Settings.Uri keeps the original value for scheme checks and
            // logging.
            Settings = settings.AsSealed();
            _uri = settings.Uri;
        }
        private XWebSocketConnectorSettings Settings { get; }

        private Uri Uri
        {
            get { return _uri; }
            set { _uri = value; }
        }

        #region IXConnector Members

        /// <summary>
        /// Establishes a connection by attempting to connect a stream to the <see cref="IXConnector"/>'s destination.
        /// </summary>
        /// <param name="settings">The settings to use for the initiator stream.</param>
        /// <param name="asyncOptions">The async options for controlling cancellation and getting progress notifications.</param>
        /// <returns>A task which will yield the connected <see cref="IXStream"/>.</returns>
        [Trace(Threshold = ThresholdValue.Zero)]
        public async Task<IXStream> ConnectAsync(
            [NotNull] XInitiatorStreamSettings settings, AsyncOptions asyncOptions)
        {
            asyncOptions.ThrowIfCancellationRequested();
            // The scheme check uses the original Settings.Uri, not the possibly redirected Uri the
            // socket actually connects to.
            if (settings.IsTlsRequired && Settings.Uri.Scheme != "wss")
                throw new ArgumentException("Starttls requires connection to a uri with the wss: scheme");

            // Whichever side sets this flag first wins. If cancellation fires after the connect
            // finished, the callback's TrySet fails and the socket survives. If cancellation fired
            // first, the TrySet after the connect fails and the call reports cancellation.
            var connectCancellationFlag = new InterlockedFlag();

            // The socket targets the current Uri, which may already point at a redirect target
            // recorded by a wrapper.
            var socketSettings = new XWebSocketSettings(Uri)
                {
                    Proxy = Settings.Proxy,
                    KeepAliveInterval = settings.PreferredKeepaliveInterval ?? TimeSpan.Zero,
                    ClientCertificates = settings.ClientCertificates,
                    TrustedCertificates = settings.TrustedCertificates,
                    LocalCertificateSelectionCallback = settings.LocalCertificateSelectionCallback,
                    RemoteCertificateValidationCallback = settings.RemoteCertificateValidationCallback,
                    SocketProfile = Settings.SocketProfile,
                    PerformanceCounterProvider = settings.PerformanceCounterProvider,
                    ForwardedFor = Settings.ForwardedFor,
                    PreferIPv4 = Settings.PreferIPv4,
                };
            var socket = new XWebSocket(socketSettings);
            socket.IgnoreFaulted();

            try
            {
                using (asyncOptions.CancellationToken.RegisterSafe(() =>
                    {
                        if (!connectCancellationFlag.TrySet())
                            return;
                        Tracer.For(this).Verbose("Disposing the websocket due to connect cancellation.");
                        socket.Dispose();
                    }))
                {
                    try
                    {
                        await socket.ConnectAsync(asyncOptions);
                    }
                    catch (ObjectDisposedException)
                    {
                        // A disposed socket whose flag was already set means the cancellation
                        // callback disposed it, so the failure is reported as cancellation.
                        // Otherwise this TrySet claims the flag, so a late cancellation won't
                        // dispose again, and the original exception propagates.
                        if (!connectCancellationFlag.TrySet())
                            throw new OperationCanceledException();
                        throw;
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        Tracer.For(this).With(ex).Error($"Failed to connect to {Settings.Uri}.");
                        throw;
                    }

                    // Claims the flag so the registered callback can no longer dispose the
                    // connected socket.
                    if (!connectCancellationFlag.TrySet())
                        throw new OperationCanceledException();
                    Tracer.For(this).Verbose($"Connected to {Settings.Uri}.");

                    // The websocket will already have been upgraded while connecting, no need 
                    // to run the initiator 'upgrade' dance from the stream itself.
                    settings = settings.ShallowClone(x =>
                    {
                        // The XWebSocket class will have already started internal perf counters
                        // for the websocket, so the stream gets the null performance counter provider.
                        x.PerformanceCounterProvider = XPerformanceCounterProvider.Null;
                    });

                    // The factory receives the cloned settings, and the wrapper below also keeps
                    // them, so redirected connects start from the same values.
                    var stream = Settings.StreamFactory(settings, socket);
                    stream.Properties.SetValue(XStreamProperties.Protocol, Settings.Uri.Scheme);
                    // Marking TLS here is what the redirect wrapper later checks when TLS is
                    // required.
                    if (Settings.Uri.Scheme == "wss")
                        stream.Properties.SetValue(XStreamProperties.IsTlsEnabled, true);
                    return Settings.AllowRedirects
                        ? new XRedirectableStream(this, settings, stream)
                        : stream;
                }
            }
            catch
            {
                // Every failure path disposes the socket, including the cancellation path where it
                // was already disposed by the callback.
                socket.Dispose();
                throw;
            }
        }

        /// <summary>
        /// A stream which will attempt to switch to a new socket to the "see-other-uri" if it is thrown.
        /// </summary>
        private class XRedirectableStream : XStream
        {
            private readonly XWebSocketConnector _connector;
            private readonly XInitiatorStreamSettings _initiatorStreamSettings;
            /// <summary>
            /// Holds the current underlying stream; it is swapped atomically when an open is
            /// redirected.
            /// </summary>
            private readonly InterlockedReference<IXStream> _stream;
            /// <summary>
            /// Counts redirects over the whole life of the wrapper across all operations, and is
            /// never reset.
            /// </summary>
            private readonly InterlockedInt32 _redirects = new InterlockedInt32();

            public XRedirectableStream(
                XWebSocketConnector connector, XInitiatorStreamSettings initiatorStreamSettings,
                IXStream stream)
                : base(stream.Properties)
            {
                _connector = connector;
                _initiatorStreamSettings = initiatorStreamSettings;
                _stream = new InterlockedReference<IXStream>(stream);
                // The handler is bound to this particular stream, so once it is replaced its
                // faults are ignored.
                stream.OnFaulted(ex => OnStreamFaulted(stream, ex));
            }

            protected override void OnDisposing()
            {
                // Disposes whichever stream is current at the time.
                using (_stream.Value!) { }

                base.OnDisposing();
            }

            /// <summary>
            /// These delegate to the current stream, so after a redirect they report the new
            /// stream's values.
            /// </summary>
            public override XId From => _stream.Value!.From;
            public override string Id => _stream.Value!.Id;
            public override CultureInfo LanguageCulture => _stream.Value!.LanguageCulture;
            public override XId To => _stream.Value!.To;
            public override XStreamVersion Version => _stream.Value!.Version;

            protected override Task CloseAsyncCore(XStreamError streamError, AsyncOptions asyncOptions)
            {
                return _stream.Value!.CloseAsync(streamError, asyncOptions);
            }

            [Trace(Threshold = ThresholdValue.Zero)]
            private async Task ExecuteWithRedirectAsync(
                Func<IXStream, Task> function, bool isOpen, AsyncOptions asyncOptions)
            {
                // Each pass runs the operation on the current stream and returns on success. A
                // qualifying see-other-uri error either ends in a rethrow or leads to a reconnect
                // and another pass.
                while (true)
                {
                    asyncOptions.ThrowIfCancellationRequested();

                    var stream = _stream.Value!;
                    XStreamErrorException ex;
                    Uri uri;
                    try
                    {
                        await function(stream);
                        return;
                    }
                    catch (XStreamErrorException e)
                    {
                        // If it isn't a bounce redirect, don't redirect
                        if (!e.IsRemote || e.StreamError.DefinedCondition.Name != XStreamSeeOtherUri.XName)
                            throw;

                        // If we've reached max redirects, don't redirect
                        if (_redirects.Increment() > _connector.Settings.MaxRedirects)
                            throw;

                        // If we required TLS, we must verify the redirect web socket frame is TLS too.
                        if (_initiatorStreamSettings.IsTlsRequired &&
                            !stream.Properties.GetValueOrDefault(XStreamProperties.IsTlsEnabled))
                            throw;

                        var seeOtherUri = (XStreamSeeOtherUri) e.StreamError.DefinedCondition;
                        uri = seeOtherUri.Uri;

                        // Don't redirect to a no uri
                        if (uri is null)
                            throw;

                        // Ensure we'll redirect to a websocket uri
                        if (uri.Scheme != "wss" && uri.Scheme != "ws")
                            throw;

                        // If the original connect was tls, deny ws redirects.
                        if (_connector.Settings.Uri.Scheme == "wss" && uri.Scheme == "ws")
                            throw;

                        ex = e;
                    }

                    // Reads and writes do not reconnect mid-session. The connector remembers the
                    // target for its next ConnectAsync, and the original error is rethrown.
                    if (!isOpen)
                    {
                        _connector.Uri = uri;
                        ex.Throw();
                    }

                    // Create new connector for the frame's uri.
                    var settings = new XWebSocketConnectorSettings(uri)
                        {
                            AllowRedirects = false,
                            SocketProfile = _connector.Settings.SocketProfile,
                            StreamFactory = _connector.Settings.StreamFactory
                        };
                    var connector = new XWebSocketConnector(settings);

                    var stream2 = await connector.ConnectAsync(_initiatorStreamSettings, asyncOptions);
                    // The swap happens only if the failed stream is still current. If another
                    // operation already replaced it, the new connection is discarded and the loop
                    // retries on whatever is current.
                    var exchanged = _stream.CompareExchange(stream2, stream);
                    if (exchanged == stream)
                    {
                        // The new stream is subscribed and the target recorded before the old
                        // stream is disposed.
                        stream2.OnFaulted(x => OnStreamFaulted(stream2, x));
                        _connector.Uri = uri;
                        stream.Dispose();
                    }
                    else
                    {
                        stream2.Dispose();
                    }
                }
            }

            private void OnStreamFaulted(IXStream stream, AggregateException ex)
            {
                // Only faults from the stream currently in use fault the wrapper.
                if (stream == _stream.Value)
                    Faultable.TryFault(ex.InnerExceptions);
            }

            protected override Task OpenAsyncCore(AsyncOptions<XStreamOpenProgressInfo> asyncOptions)
            {
                // Open is the only operation passing true, so it is the only one that reconnects
                // on a redirect.
                return ExecuteWithRedirectAsync(x => x.OpenAsync(asyncOptions), true, asyncOptions);
            }

            protected override async Task<IEnumerable<XStanza>> ReadAsyncCore(
                [GreaterThan(0)] int count, AsyncOptions asyncOptions)
            {
                // The result is captured through the closure because the redirect helper only
                // takes a Task. A retried read overwrites it.
                IEnumerable<XStanza> stanzas = null;
                await ExecuteWithRedirectAsync(async x =>
                {
                    stanzas = await x.ReadAsync(count, asyncOptions);
                }, false, asyncOptions);
                return stanzas;
            }

            protected override Task WaitUntilRemoteClosedAsyncCore(AsyncOptions asyncOptions)
            {
                // Waiting for the remote close bypasses redirect handling and goes straight to the
                // current stream.
                return _stream.Value!.WaitUntilRemoteClosedAsync(asyncOptions);
            }

            protected override Task WriteAsyncCore(
                [NotNull] IEnumerable<XStanza> stanzas, AsyncOptions asyncOptions)
            {
                return ExecuteWithRedirectAsync(x => x.WriteAsync(stanzas, asyncOptions), false, asyncOptions);
            }
        }

        #endregion
    }
}
