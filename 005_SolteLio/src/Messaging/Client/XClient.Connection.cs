/*
 * Manages the client's connection to the server. ConnectOperation builds initiator stream settings
 * from the client settings and the SASL credentials, then asks the configured connector for a
 * stream. SetStream swaps in the new stream or a null one under _syncRoot. On a plain swap it puts
 * open queries back at the front of the write queue; when given an abort error it faults queued
 * writes and open queries instead. It then disposes the old stream, wakes the writer and raises
 * Closed, then Open. Start and Stop toggle the events that gate reading and writing, and the HTTP
 * methods go to _httpClient or to XRestful.Unavailable when there is none.
 */
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;

namespace SolteLio.Messaging.Client
{
    public sealed partial class XClient : FaultableDisposableObject, IXChannel
    {
        private partial class ConnectOperation : XClientOperation
        {
            /// <summary>
            /// Passed into the stream settings and also supplies the From address of the stream.
            /// </summary>
            private readonly ISaslCredentials _credentials;

            /// <summary>
            /// Volatile so a thread reading the connected stream sees the value stored after
            /// ConnectAsync without taking a lock.
            /// </summary>
            private volatile IXStream _stream;

            public ConnectOperation(ISaslCredentials credentials, XClient client)
                : base(client) =>
                _credentials = credentials;

            protected override TimeSpan HardTimeout =>
                Client.Settings.ConnectHardTimeout;

            protected override string Name =>
                "Connect";

            protected override TimeSpan SoftTimeout =>
                Client.Settings.ConnectSoftTimeout;

            protected override async Task ExecuteAsyncCore(AsyncOptions asyncOptions)
            {
                // Fails fast before any settings are built or a connection is attempted.
                asyncOptions.ThrowIfCancellationRequested();

                // Every connection-related client setting is copied onto a fresh settings object,
                // so each connect attempt works from one snapshot.
                XInitiatorStreamSettings settings = new XInitiatorStreamSettings(Client.Settings.ServerId, _credentials)
                {
                    ClientCertificates = Client.Settings.ClientCertificates,
                    TrustedCertificates = Client.Settings.TrustedCertificates,

                    DebugStreamProvider = Client.Settings.DebugStreamProvider,

                    IsScarAllowed = Client.Settings.IsScarAllowed,
                    IsTlsRequired = Client.Settings.IsTlsRequired,

                    From = _credentials.From,
                    PreferredLanguageCulture = Client.Settings.PreferredLanguageCulture,

                    LocalCertificateSelectionCallback = Client.Settings.LocalCertificateSelectionCallback,
                    PreferredCompressionMethods = Client.Settings.PreferredCompressionMethods,
                    PreferredKeepaliveInterval = Client.Settings.PreferredKeepaliveInterval,
                    RemoteCertificateValidationCallback = Client.Settings.RemoteCertificateValidationCallback,

                    ProtocolProviders = Client.Settings.ProtocolProviders
                };

                try
                {
                    IXStream stream = await Client.Settings.Connector.ConnectAsync(settings, asyncOptions);
                    _stream = stream;
                }
                catch (OperationCanceledException)
                {
                    // When TimeoutFlag.TrySet returns false, the cancellation is reported as a
                    // TimeoutException; otherwise the original OperationCanceledException is
                    // rethrown.
                    if (!TimeoutFlag.TrySet())
                        throw new TimeoutException();
                    else
                        throw;
                }
            }
        }

        /// <summary>
        /// Requeues each open query's request ahead of all other writes so it is resent on the new
        /// stream. With open queries A, B, C, the reversed snapshot is C, B, A, and inserting each
        /// at index 0 leaves the queue as A, B, C, so the original order is kept.
        /// </summary>
        private void RecoverOpenQueries()
        {
            QueryItem[] openQueries;

            // Snapshot and clear under the lock. A query rejoins _openQueries only after its
            // resend completes.
            lock (_syncRoot.CheckLock())
            {
                if (_openQueries.Count == 0)
                    return;

                openQueries = Enumerable.Reverse(_openQueries).ToArray();
                _openQueries.Clear();
            }

            foreach (var openQuery in openQueries)
            {
                // Each resend gets its own completion source, separate from the query's own, so a
                // write failure can be handled here before it reaches the caller.
                TaskCompletionSource tcs = new TaskCompletionSource();

                WriteItem writeItem = new WriteItem
                {
                    Stanza = (XStanza)openQuery.QueryResponse.Request,
                    AsyncOptions = openQuery.AsyncOptions,
                    TaskCompletionSource = tcs
                };
                lock (_syncRoot.CheckLock())
                {
                    _writeQueue.Insert(0, writeItem);
                }
                // Wakes the writer so the reinserted items are sent without waiting for other
                // activity.
                _writeEvent.Set();

                // Not awaited, so recovery does not block SetStream while the resends complete.
                _ = Task.Run(async () =>
                {
                    try
                    {
                        await tcs;

                        lock (_syncRoot.CheckLock())
                        {
                            // Skipped when the query is no longer pending, for example because a
                            // response already arrived.
                            if (_pendingQueries.Contains(openQuery))
                                _openQueries.Add(openQuery);
                        }
                    }
                    catch (Exception ex)
                    {
                        lock (_syncRoot.CheckLock())
                        {
                            // If another path already removed the query, it has been completed
                            // there, and setting the exception again is avoided.
                            if (!_pendingQueries.Remove(openQuery))
                                return;
                        }

                        openQuery.TaskCompletionSource.SetException(ex);
                    }
                });
            }

            Tracer.For(this).Verbose("XClient has recovered open queries.");
        }

        private void SetStream(IXStream value) =>
            SetStream(value, null);

        /// <summary>
        /// A null abortError means the swap keeps in-flight queries alive. A non-null one fails
        /// every queued write and open query with the same stanza error.
        /// </summary>
        private void SetStream(IXStream value, XStanzaError abortError)
        {
            // At this point we have established a new stream or capped a running one.
            // We need to swap it and optionally deal with operations still in play.

            IXStream oldStream;

            // Only the swap itself is locked. Recovery, faulting and disposal run outside the
            // lock.
            lock (_syncRoot.CheckLock())
            {
                oldStream = _stream;
                _stream = value;
            }

            if (abortError == null)
            {
                // We host a client-managed stream ==> implicitly recover write-once/read-once operations.
                RecoverOpenQueries();
            }
            else
            {
                // We host a server-managed stream ==> explicitly fault queued writes and open queries.
                FaultQueuedWrites(new XStanzaErrorException(abortError));
                FaultOpenQueries(new XStanzaErrorException(abortError));
            }

            if (oldStream != null)
            {
                // The properties are set before Dispose, so code handling the disposal can tell it
                // was deliberate and, when one applies, why it was aborted.
                oldStream.Properties.SetValue(StreamDisposed, true);

                if (abortError != null)
                    oldStream.Properties.SetValue(AbortError, abortError);

                oldStream.Dispose();

                // The old stream may have been faulted, in which case we want to swallow the exception for good.
                oldStream.IgnoreFaulted();
            }

            if (value != null)
            {
                // Wakes the writer so queued and recovered writes flow onto the new stream.
                _writeEvent.Set();

                // The new stream may have been faulted, in which case we want to swallow the exception for good.
                value.IgnoreFaulted();
            }

            // Closed is raised before Open, so a replacement stream produces both notifications in
            // that order.
            if (oldStream != null)
                OnChannelStateChanged(XChannelState.Closed);
            if (value != null)
                OnChannelStateChanged(XChannelState.Open);
        }

        /// <summary>
        /// Derived from IsConnected, not from the started flag, so a started client without a
        /// stream reports Closed.
        /// </summary>
        public XChannelState State =>
            IsConnected ? XChannelState.Open : XChannelState.Closed;

        public IObservable<XChannelState> StateChanged =>
            _stateChanged.Subscriber;

        public IObservable<XStanza> Stanzas =>
            _stanzas.Subscriber;

        /// <summary>
        /// Setting all three events lets the read and write loops proceed. The checks reject a
        /// disposed or faulted client first.
        /// </summary>
        public void Start()
        {
            ThrowIfDisposed();
            ThrowIfFaulted();

            _isStarted.Set();
            _readEvent.Set();
            _writeEvent.Set();
        }

        public void Stop() =>
            Stop(closeStream: false);

        /// <summary>
        /// Resetting the events pauses reading and writing. The stream stays open unless
        /// closeStream is true, in which case SetStream(null) recovers open queries and raises
        /// Closed.
        /// </summary>
        public void Stop(Boolean closeStream)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();

            _isStarted.Reset();
            _readEvent.Reset();
            _writeEvent.Reset();

            if (closeStream)
                SetStream(null);
        }

        public IDisposable AddResponder([NotNull] IXResponder responder)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();

            return _respondable.AddResponder(responder);
        }

        /// <summary>
        /// With no HTTP client configured, every request goes to XRestful.Unavailable instead.
        /// </summary>
        public Task<System.Net.Http.HttpResponseMessage> DeleteAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions)
        {
            return (_httpClient ?? XRestful.Unavailable).DeleteAsync(relativeUrl, asyncOptions);
        }

        public Task<System.Net.Http.HttpResponseMessage> GetAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions)
        {
            return (_httpClient ?? XRestful.Unavailable).GetAsync(relativeUrl, asyncOptions);
        }

        public Task<System.Net.Http.HttpResponseMessage> PostAsync([Relative] Uri relativeUrl, [NotNull] Func<Task<System.Net.Http.HttpContent>> contentFunction, AsyncOptions asyncOptions)
        {
            return (_httpClient ?? XRestful.Unavailable).PostAsync(relativeUrl, contentFunction, asyncOptions);
        }

        public Task<System.Net.Http.HttpResponseMessage> PutAsync([Relative] Uri relativeUrl, AsyncOptions asyncOptions)
        {
            return (_httpClient ?? XRestful.Unavailable).PutAsync(relativeUrl, asyncOptions);
        }

        public Task<System.Net.Http.HttpResponseMessage> PutAsync([Relative] Uri relativeUrl, [NotNull] Func<Task<System.Net.Http.HttpContent>> contentFunction, AsyncOptions asyncOptions)
        {
            return (_httpClient ?? XRestful.Unavailable).PutAsync(relativeUrl, contentFunction, asyncOptions);
        }

        /// <summary>
        /// The subscription is added to Disposable, so forwarding into _stanzas ends when the
        /// client is disposed.
        /// </summary>
        private void SubscribeToStanzas(IObservable<XStanza> x)
        {
            Disposable.Add(x.Subscribe(_stanzas.OnNext));
        }
    }
}
