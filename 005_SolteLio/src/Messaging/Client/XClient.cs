/*
 * Keeps one messaging connection to a server alive and exposes its state, its queries and its
 * queued writes to callers. The constructor subscribes to reachability and credential changes,
 * starts the background write and read tasks, and forwards external stanza sources into the shared
 * stanza subject. ConnectAsync hands out a shared connect task, whose loop waits according to the
 * connect wait strategy, fetches SASL credentials, connects and opens a stream, then installs it
 * with SetStream or retries. Writes are appended to a queue and signalled through an event, and
 * query and write tasks are cancelled or faulted by snapshotting the lists under _syncRoot and
 * completing them outside it. Every read or change of the shared lists, timestamps and stream
 * happens under _syncRoot.
 */
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Http;
using SolteLio.Messaging.Modules.Sasl;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Messaging.Streams;
using SolteLio.Net;
using SolteLio.Net.Security.Tls;
using SolteLio.Reactive;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Client
{
    public sealed partial class XClient : FaultableDisposableObject, IXChannel
    {
        private static readonly XProperty<XStanzaError> AbortError = new XProperty<XStanzaError>();

        private static readonly XProperty<bool> OperationTimeout = new XProperty<bool>();

        private static readonly XProperty<bool> StreamDisposed = new XProperty<bool>();

        /// <summary>
        /// Holds the connect task so that callers arriving while a connect is under way can be
        /// given the existing task.
        /// </summary>
        private readonly InterlockedTask _connectTask = new InterlockedTask();

        /// <summary>
        /// Set by the credentials-changed handler and reset at the start of each connect attempt;
        /// if it is set once a stream has opened, that stream is thrown away and the loop
        /// reconnects with fresh credentials.
        /// </summary>
        private readonly InterlockedFlag _credentialsChangedFlag = new InterlockedFlag();

        private readonly XHttpClient? _httpClient;

        private readonly InterlockedFlag _isStarted = new InterlockedFlag();

        /// <summary>
        /// The cancel and fault helpers remove every open query from both this list and
        /// _pendingQueries, so a query can sit in both lists at once.
        /// </summary>
        private readonly List<QueryItem> _openQueries = new List<QueryItem>();

        private readonly List<QueryItem> _pendingQueries = new List<QueryItem>();

        private readonly AsyncManualResetEvent _readEvent = new AsyncManualResetEvent();

        private readonly XWeakQueryRespondable _respondable = new XWeakQueryRespondable();

        private readonly WeakSubject<XStanza> _stanzas = new WeakSubject<XStanza>();

        private readonly WeakSubject<XChannelState> _stateChanged = new WeakSubject<XChannelState>();

        private readonly object _syncRoot = new object();

        private readonly AsyncManualResetEvent _writeEvent = new AsyncManualResetEvent();

        /// <summary>
        /// Entries whose IsWriting flag is set are left in place by the cancel and fault helpers,
        /// so a write already going out is not completed twice.
        /// </summary>
        private readonly List<WriteItem> _writeQueue = new List<WriteItem>();

        /// <summary>
        /// Starts at MinValue, so the first connect attempt measures a very large time since the
        /// previous attempt.
        /// </summary>
        private TimePoint _lastConnectAttempt = TimePoint.MinValue;

        /// <summary>
        /// Updated on every Enqueue with the monotonic TimePoint clock, separately from the UTC
        /// QueuedAt stamp on the stanza.
        /// </summary>
        private TimePoint _lastEnqueuedWrite = TimePoint.MinValue;

        private Reachability? _lastReachability;

        private TimePoint _lastWrite = TimePoint.MinValue;

        private CultureInfo _preferredLanguageCulture;

        /// <summary>
        /// Null while no stream is installed; the public state properties treat a null or faulted
        /// stream as disconnected.
        /// </summary>
        private IXStream? _stream;

        /// <summary>
        /// Translates a failure into what query and write callers receive: stanza errors, disposal
        /// and fault exceptions pass through unchanged, a SASL failure becomes NotAuthorized, and
        /// anything else becomes InternalServerError. For example, an IOException comes back as an
        /// XStanzaErrorException carrying InternalServerError, with the IOException as its inner
        /// exception.
        /// </summary>
        private static Exception GetStanzaException(Exception ex)
        {
            return ex switch
            {
                XStanzaErrorException _ => ex,
                ObjectDisposedException _ => ex,
                ObjectFaultedException _ => ex,
                XSaslFailureException _ => new XStanzaErrorException(XStanzaErrors.NotAuthorized, ex),
                _ => new XStanzaErrorException(XStanzaErrors.InternalServerError, ex),
            };
        }

        [ExplicitException(typeof(ArgumentNullException))]
        public XClient([NotNull] XClientSettings settings)
        {
            // Later code reads the sealed copy through Settings, while the next line still checks
            // the settings argument as it was passed in.
            this.Settings = settings.AsSealed<XClientSettings>();
            // The HTTP client exists only when HTTP settings are given; otherwise _httpClient
            // stays null, and the using in OnDisposing skips it.
            if (settings.HttpClientSettings != null)
                this._httpClient = new XHttpClient(settings.HttpClientSettings);
            this._preferredLanguageCulture = this.Settings.PreferredLanguageCulture;
            // Both subscriptions go into Disposable, so the client stops reacting to reachability
            // and credential changes once it is disposed.
            this.Disposable.Add
            (
                this.Settings.ReachabilityProvider.ReachabilityChanged.Subscribe<Reachability>(new Action<Reachability>(this.OnReachabilityProviderReachabilityChanged)),
                this.Settings.SaslCredentialsProvider.CredentialsChanged.Subscribe(new Action(this.OnSaslCredentialsProviderCredentialsChanged))
            );
            // The write and read loops run for the life of the client, and their handles go into
            // Disposable along with the subscriptions.
            this.Disposable.Add
            (
                BackgroundTask.StartNew(new Func<AsyncOptions, Task>(this.WriteContinuouslyAsync), this.Faultable),
                BackgroundTask.StartNew(new Func<AsyncOptions, Task>(this.ReadContinuouslyAsync), this.Faultable)
            );
            // Stanzas from every external observable are pushed into the same subject that local
            // subscribers observe, and each subscription ends when the client is disposed.
            settings.ExternalStanzaObservables.ForEach(x =>
            this.Disposable.Add
            (
                x.Subscribe<XStanza>(new Action<XStanza>(this._stanzas.OnNext))
            ));
        }

        protected override void OnDisposing()
        {
            // The nested usings dispose in reverse order: _stateChanged first, then _stanzas, the
            // two events, the stream and finally the HTTP client. Null fields are skipped.
            using (_httpClient)
            using (_stream)
            using (_readEvent)
            using (_writeEvent)
            using (_stanzas)
            using (_stateChanged)
            {
                // The credentials provider is disposed only when the settings mark it as owned by
                // this client, and this runs before any of the usings release their resources.
                if (this.Settings.OwnsCredentialsProvider)
                    this.Settings.SaslCredentialsProvider.Dispose();
            }

            base.OnDisposing();
        }

        /// <summary>
        /// Reads the stream's From address under the lock; this is null when no stream is
        /// installed, but is still returned while the stream is faulted.
        /// </summary>
        public XAccountId? AccountId
        {
            get
            {
                lock (_syncRoot.CheckLock())
                    return (XAccountId?)_stream?.From;
            }
        }

        private bool HasOpenQueries
        {
            get
            {
                lock (_syncRoot.CheckLock())
                    return _openQueries.Count > 0;
            }
        }

        public bool IsConnected
        {
            get
            {
                lock (_syncRoot.CheckLock())
                    return _stream != null && !_stream.IsFaulted;
            }
        }

        private Reachability? LastReachability
        {
            [ExplicitException(typeof(ObjectFaultedException))]
            [ExplicitException(typeof(ObjectDisposedException))]
            get
            {
                return this._syncRoot.Get<Reachability>(ref this._lastReachability);
            }
            [ExplicitException(typeof(ObjectFaultedException))]
            [ExplicitException(typeof(ObjectDisposedException))]
            set
            {
                this._syncRoot.Set<Reachability>(ref this._lastReachability, value);
            }
        }

        public CultureInfo PreferredLanguageCulture
        {
            [ExplicitException(typeof(ObjectFaultedException))]
            [ExplicitException(typeof(ObjectDisposedException))]
            get
            {
                return this._syncRoot.Get<CultureInfo>(ref _preferredLanguageCulture)!;
            }
            [ExplicitException(typeof(ObjectFaultedException))]
            [ExplicitException(typeof(ObjectDisposedException))]
            set
            {
                // Assigning null resets the culture to the value from settings, so the getter
                // never hands out null.
                this._syncRoot.Set<CultureInfo>(ref _preferredLanguageCulture, value ?? this.Settings.PreferredLanguageCulture);
            }
        }

        public string? Protocol
        {
            get
            {
                lock (_syncRoot.CheckLock())
                {
                    // No protocol is reported while disconnected, even if a faulted stream still
                    // holds a value.
                    if (_stream == null || _stream.IsFaulted)
                        return default;
                    else
                        return _stream.Properties.GetValueOrDefault<string>(XStreamProperties.Protocol);
                }
            }
        }

        public Reachability Reachability
        {
            get
            {
                lock (_syncRoot.CheckLock())
                {
                    // An empty Reachability is returned while disconnected. Otherwise the value is
                    // the one recorded around the last connect, which ConnectAsyncCore sets before
                    // SetStream installs a stream.
                    if (_stream == null || _stream.IsFaulted)
                        return new Reachability();
                    else
                        return _lastReachability!;
                }
            }
        }

        private XClientSettings Settings { get; }

        /// <summary>
        /// Takes a snapshot and clears the lists under the lock, then cancels the tasks after
        /// releasing it, so continuations of those tasks never run while _syncRoot is held.
        /// </summary>
        private void CancelOpenQueries()
        {
            // Copy open queries
            QueryItem[] copiedOpenQueries;
            lock (_syncRoot.CheckLock())
            {
                copiedOpenQueries = _openQueries.ToArray();
                // Remove pending queries from the collections
                _openQueries.Clear();
                _pendingQueries.RemoveRange(copiedOpenQueries);
            }
            // Cancel the tasks
            copiedOpenQueries.ForEach(x =>
                x.TaskCompletionSource.SetCanceled());
        }

        /// <summary>
        /// Only writes not yet started are cancelled. A write without a TaskCompletionSource is
        /// removed silently, because of the null-conditional call.
        /// </summary>
        private void CancelQueuedWrites()
        {
            // Copy any writes which are not currently being written to the stream
            WriteItem[] copiedWrites;
            lock (_syncRoot.CheckLock())
            {
                copiedWrites = _writeQueue.Where(x => !x.IsWriting).ToArray();
                // Remove unwritten items from the queue
                _writeQueue.RemoveRange(copiedWrites);
            }
            // Cancel the tasks
            copiedWrites.ForEach(x => x.TaskCompletionSource?.SetCanceled());
        }

        /// <summary>
        /// The lambda captures this call's asyncOptions, so a connect task created here runs with
        /// this caller's cancellation token linked to the client's disposal token.
        /// </summary>
        [ExplicitException(typeof(ObjectFaultedException))]
        [ExplicitException(typeof(ObjectDisposedException))]
        private Task ConnectAsync(AsyncOptions asyncOptions)
        {
            // Get the instance of the connect task, and return it
            // Faults, disposal, and connectivity will already be taken into account within the task
            // We keep the task running in the background to avoid restarting the connection process every time
            return _connectTask
                .GetOrSet(() => ConnectAsyncCore(asyncOptions), true, true, true);
        }

        /// <summary>
        /// Loops until a stream is opened and installed, or until cancellation, disposal, a fault
        /// or a non-retryable error ends it. The WaitState is created per call, so the back-off
        /// begins afresh with each new connect task.
        /// </summary>
        private async Task ConnectAsyncCore(AsyncOptions asyncOptions)
        {
            // Create a cancellation token source for this connecting operation
            using
            (
                var asyncOptionsCancellationTokenSource =
                    CancellationTokenSource.CreateLinkedTokenSource(Disposable.CancellationToken, asyncOptions.CancellationToken)
            )
            {
                // Create new async options that can be cancelled
                asyncOptions = asyncOptions.With(asyncOptionsCancellationTokenSource.Token);
                // Configure wait state
                var waitState = new WaitState();
                // This outer try exists only to prefer ObjectDisposedException over
                // OperationCanceledException when both apply, since disposal cancels the linked
                // token.
                try
                {
                    while (true)
                    {
                        // These checks run at the top of every iteration, so a retry or a
                        // credentials-driven reconnect stops once the client is cancelled,
                        // disposed or faulted.
                        asyncOptions.ThrowIfCancellationRequested();
                        ThrowIfDisposed();
                        ThrowIfFaulted();
                        // Get how long we have been in this state now
                        TimeSpan inStateDuration;
                        // Measures the time since the previous attempt and records this attempt in
                        // a single locked step, so the wait below counts only the time still
                        // missing.
                        lock (_syncRoot.CheckLock())
                        {
                            inStateDuration = TimePoint.Now - _lastConnectAttempt;
                            _lastConnectAttempt = TimePoint.Now;
                        }
                        // Check if we need to observe a wait
                        var waitPeriod = Settings.ConnectWaitStrategy.GetNextPeriod(waitState);
                        // The state is advanced before the attempt, so every retry asks the
                        // strategy for the next period in its sequence.
                        waitState = waitState.Next();
                        if (waitPeriod > inStateDuration)
                        {
                            // For example, with a 5 s wait period and 2 s since the last attempt,
                            // the delay is 3 s plus 10 ms, or 3.01 s. With no time elapsed, 5 s
                            // plus 10 ms is capped back to 5 s by the next line.
                            var delayPeriod = waitPeriod - inStateDuration + TimeSpan.FromMilliseconds(10);
                            delayPeriod = Compare.Min(delayPeriod, waitPeriod);
                            Tracer.For(this).Verbose($"Delaying connect for {delayPeriod} due to next period from ConnectWaitStrategy returning {waitPeriod}.");
                            await TaskEx.Delay(delayPeriod, asyncOptions.CancellationToken);
                        }
                        // The flag is reset before credentials are fetched, so a change that
                        // arrives at any point during this attempt is caught by the check after
                        // open.
                        _credentialsChangedFlag.Reset();
                        // Retrieve SASL credentials
                        var credentials = await Disposable.WaitAsync
                        (
                            this,
                            Settings.SaslCredentialsProvider.GetCredentialsAsync(asyncOptions)
                        );
                        IXStream connectingStream;
                        // The catch clauses below divide failures into three groups. Cancellation,
                        // disposal, a final SASL failure and exceptions the connector handler
                        // declines are rethrown. Every other listed exception is traced and falls
                        // through to the next iteration. The cancellation filter comes first, so
                        // any exception raised while cancelling surfaces as cancellation.
                        try
                        {
                            using (var operation = new ConnectOperation(credentials, this))
                            {
                                // Reachability is recorded both before and after connecting, so
                                // the value reported by Reachability matches the network the
                                // stream ended up on.
                                LastReachability = Settings.ReachabilityProvider.Reachability;
                                connectingStream = await operation.ConnectAsync(asyncOptions);
                                LastReachability = Settings.ReachabilityProvider.Reachability;
                            }
                            Tracer.For(this).Verbose("Stream connected.");
                            // From here on the stream exists, so any failure during open must
                            // release it before the exception reaches the retry handlers.
                            try
                            {
                                // Stream connected, now open
                                using (asyncOptions.CancellationToken.RegisterSafe(connectingStream.Dispose))
                                using (var operation = new OpenOperation(connectingStream, this))
                                    await operation.OpenAsync(asyncOptions);
                            }
                            catch
                            {
                                // The stream is marked so that its fault is ignored, then
                                // disposed, and the original exception propagates to the handlers
                                // below.
                                connectingStream.IgnoreFaulted();
                                connectingStream.Dispose();
                                throw;
                            }
                            // A credentials change during connect or open means this stream was
                            // authenticated with stale credentials.
                            Tracer.For(this).Verbose("Stream opened.");
                            // Test if we need to reauthenticate due to changes in the SASL credentials provider
                            if (_credentialsChangedFlag)
                            {
                                // Credentials have changed and therefore we must reconnect with the new credentials
                                connectingStream.IgnoreFaulted();
                                // The continue goes back through the wait strategy, so
                                // reconnecting with new credentials still respects the back-off.
                                connectingStream.Dispose();
                                continue;
                            }
                            // We're all connected, now start sending and receiving
                            SetStream(connectingStream);
                            // Returning completes the connect task; the loop runs again only
                            // through continue or a handled exception.
                            return;
                        }
                        catch (Exception) when (asyncOptions.IsCancellationRequested)
                        {
                            // Connecting was cancelled, rethrow cancellation
                            asyncOptions.ThrowIfCancellationRequested();
                        }
                        catch (OperationCanceledException)
                        {
                            // Connecting was cancelled, rethrow cancellation
                            throw;
                        }
                        catch (ObjectDisposedException)
                        {
                            // Client is disposed, rethrow
                            throw;
                        }
                        catch (ObjectFaultedException)
                        {
                            // Stream faulted, retry connecting
                            Tracer.For(this).Error("Stream faulted while connecting to the server, retrying.");
                        }
                        catch (InvalidOperationException)
                        {
                            // Stream in the wrong state, it's almost certain the stream is faulted or disposed
                            Tracer.For(this).Error("Stream not in the correct state to connect, retrying.");
                        }
                        catch (NotSupportedException)
                        {
                            // Stream in the wrong state, it's almost certain the stream is faulted or disposed
                            Tracer.For(this).Error("Stream not in the correct state to connect, retrying.");
                        }
                        catch (TimeoutException)
                        {
                            // Timeout waiting for connect response from the server, retry connecting
                            Tracer.For(this).Error("Timeout connecting to the server, retrying.");
                        }
                        catch (XSaslFailureException ex)
                        {
                            // Authentication failure, check if credentials are still valid
                            if (!Settings.SaslCredentialsProvider.InvalidateCredentials(credentials, ex.SaslFailure))
                            {
                                // Near certainly server won't accept credentials again
                                SetStream(default, XStanzaErrors.NotAuthorized);
                                // InvalidateCredentials returned false, so the stream is cleared
                                // with NotAuthorized and the SASL failure ends the connect task.
                                Tracer.For(this).Error($"Authentication failure while connecting to the server. ({ex.Message})");
                                throw;
                            }
                            // Credentials will work after a retry
                            SetStream(default, XStanzaErrors.Aborted);
                            // The provider accepted the invalidation, so the stream is cleared
                            // with Aborted and the loop tries again, normally with new
                            // credentials.
                            Tracer.For(this).Error($"Authentication failure while connecting to the server, retrying. ({ex.Message})");
                        }
                        catch (XStreamErrorException ex)
                        {
                            // Stream error, retry connecting
                            Tracer.For(this).Error($"Stream error while connecting to the server, retrying. ({ex.Message})");
                        }
                        catch (CryptographicException ex)
                        {
                            // General cryptographic error, retry connecting
                            Tracer.For(this).Error($"Cryptographic error while connecting to the server, retrying. ({ex.Message})");
                        }
                        catch (TlsAlertException ex)
                        {
                            // A TLS alert error occured, retry connecting
                            Tracer.For(this).Error($"TLS error while connecting to the server, retrying. ({ex.Message})");
                        }
                        catch (EndOfStreamException ex)
                        {
                            // I/O: Read 0 bytes
                            // Retry connecting
                            Tracer.For(this).Error($"End of stream error while connecting to the server, retrying. ({ex.Message})");
                        }
                        catch (IOException ex)
                        {
                            // General I/O error, retry connecting
                            Tracer.For(this).Error($"IO error while connecting to the server, retrying. ({ex.Message})");
                        }
                        catch (SocketException ex)
                        {
                            // General socket error, retry connecting
                            Tracer.For(this).Error($"Socket error while connecting to the server, retrying. ({ex.Message})");
                        }
                        catch (WebSocketException ex)
                        {
                            // General Web socket error, retry connecting
                            Tracer.For(this).Error($"WebSocket error while connecting to the server, retrying. ({ex.Message})");
                        }
                        catch (ApplicationException ex)
                        {
                            // Some other error, retry connecting
                            Tracer.For(this).Error($"Application error while connecting to the server, retrying. ({ex.Message})");
                        }
                        catch (Exception ex)
                        {
                            // Check with the connector exception handler what we should do with this error
                            if (!Settings.ConnectorExceptionHandler.Handle(ex))
                            {
                                // For all others, rethrow
                                Tracer.For(this).With(ex).Critical("An error occured while connecting to the server.");
                                // The handler declined this exception, so it ends the connect task
                                // instead of causing a retry.
                                throw;
                            }
                            // For all others, assume we will retry
                            Tracer.For(this).With(ex).Error("An error occured while connecting to the server, retrying.");
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    // ObjectDisposedException is more relevant that OperationCanceledException
                    ThrowIfDisposed();
                    // Otherwise, rethrow
                    throw;
                }
            }
        }

        /// <summary>
        /// Stamps, appends and records the enqueue time under the lock, then signals _writeEvent
        /// after releasing it, so the write loop never wakes to find an item still being added.
        /// </summary>
        private void Enqueue(WriteItem writeItem)
        {
            lock (_syncRoot.CheckLock())
            {
                // Record the stanza as being enqueued now
                writeItem.Stanza.QueuedAt = Time.UtcNow;
                _writeQueue.Add(writeItem);
                _lastEnqueuedWrite = TimePoint.Now;
            }
            // Signal the event so the write loop sends
            _writeEvent.Set();
        }

        /// <summary>
        /// Works like CancelOpenQueries, except that the tasks fault. All of them receive one
        /// shared exception, translated once by GetStanzaException.
        /// </summary>
        private void FaultOpenQueries(Exception ex)
        {
            // Copy open queries
            QueryItem[] copiedOpenQueries;
            lock (_syncRoot.CheckLock())
            {
                copiedOpenQueries = _openQueries.ToArray();
                // Remove pending queries from the collections
                _openQueries.Clear();
                _pendingQueries.RemoveRange(copiedOpenQueries);
            }
            // Translate to stanza exception
            var stanzaException = GetStanzaException(ex);
            // Fault the tasks
            copiedOpenQueries.ForEach(x =>
                x.TaskCompletionSource.SetException(stanzaException));
        }

        /// <summary>
        /// Works like CancelQueuedWrites, except that the removed writes fault with a single
        /// translated exception, and writes already in progress keep their own outcome.
        /// </summary>
        private void FaultQueuedWrites(Exception ex)
        {
            // Copy any writes which are not currently being written to the stream
            WriteItem[] copiedWrites;
            lock (_syncRoot.CheckLock())
            {
                copiedWrites = _writeQueue.Where(x => !x.IsWriting).ToArray();
                // Remove unwritten items from the queue
                _writeQueue.RemoveRange(copiedWrites);
            }
            // Translate to stanza exception
            var stanzaException = GetStanzaException(ex);
            // Fault the tasks
            copiedWrites.ForEach(x => x.TaskCompletionSource?.SetException(stanzaException));
        }

        /// <summary>
        /// Forwards the new state to subscribers of the weak state subject.
        /// </summary>
        private void OnChannelStateChanged(XChannelState newState)
        {
            _stateChanged.OnNext(newState);
        }

        /// <summary>
        /// Only traces the change; reconnect decisions do not depend on this callback.
        /// </summary>
        private void OnReachabilityProviderReachabilityChanged(Reachability reachability)
        {
            Tracer.For(this).Verbose($"XClient detected reachability change. Now {(reachability.IsReachable ? reachability.InterfaceDescription : "Unreachable")}.");
        }

        /// <summary>
        /// Sets the flag before aborting the current stream, so that a connect already in progress
        /// discards its stream and reconnects instead of installing a stream with old credentials.
        /// </summary>
        private void OnSaslCredentialsProviderCredentialsChanged()
        {
            _credentialsChangedFlag.Set();
            SetStream(default, XStanzaErrors.Aborted);
        }

    }
}
