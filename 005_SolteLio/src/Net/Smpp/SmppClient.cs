/*
 * Keeps one SMPP session to an SMSC bound in the background and routes outgoing queries through
 * it. The constructor starts a background loop that waits for Start, then acquires a session
 * through a shared, retrying acquisition task. It then waits until that session faults or the loop
 * is cancelled, unbinds and disposes it, and loops to bind a new one. QueryAsync reads whichever
 * session the loop last stored and sends over it, under a semaphore that caps concurrent requests.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Net.Security.Tls;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Diagnostics;
using PostSharp.Patterns.Threading;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;

namespace SolteLio.Net.Smpp
{
    /// <summary>
    /// SMPP client.
    /// </summary>
    public sealed class SmppClient : FaultableDisposableObject, ISmppQueryable
    {
        /// <summary>
        /// The approximate amount of time to wait for an unbind confirm response from the SMC.
        /// If the timeout elapses, the connection will be aborted regardless.
        /// </summary>
        public static readonly TimeSpan UnbindTimeout = TimeSpan.FromSeconds(60);

        /// <summary>
        /// Failures of these types (I/O, socket, SMPP command, timeout, TLS alert) are marked
        /// ignorable for the retry run by AsyncRetryable, so a failed connect or bind is retried
        /// instead of ending acquisition.
        /// </summary>
        private static readonly IExceptionHandler AcquireSessionExceptionHandler = ExceptionHandler.Default.Ignore<System.IO.IOException>().Ignore<System.Net.Sockets.SocketException>().Ignore<SmppCommandException>().Ignore<TimeoutException>().Ignore<TlsAlertException>();
        /// <summary>
        /// Delays between acquisition retries are built from one-second values and capped at sixty
        /// seconds, so a long SMSC outage is polled at most about once a minute.
        /// </summary>
        private static readonly IWaitStrategy AcquireSessionWaitStrategy = WaitStrategy.Incremental(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1)).SetMaxPeriod(TimeSpan.FromSeconds(60));

        /// <summary>
        /// Holds the acquisition task in flight, so that a caller arriving while one runs can be
        /// handed that task rather than starting a second bind.
        /// </summary>
        private readonly InterlockedTask<SmppClientSession> _acquireSessionTask = new InterlockedTask<SmppClientSession>();
        /// <summary>
        /// Caps concurrent QueryAsync calls at MaxConcurrentOutgoingRequests; callers beyond the
        /// cap wait here.
        /// </summary>
        private readonly SemaphoreSlim _outstandingRequestsSemaphore;
        /// <summary>
        /// Written only after a successful bind; read by queries and IsBound, so it can briefly
        /// hold a session that has since faulted.
        /// </summary>
        private readonly InterlockedReference<SmppClientSession> _session = new InterlockedReference<SmppClientSession>();
        private readonly SmppClientSettings _settings;
        /// <summary>
        /// Gates the background loop and queries; until Start sets it, nothing connects and
        /// QueryAsync throws.
        /// </summary>
        private readonly AsyncManualResetEvent _startedEvent = new AsyncManualResetEvent();
        private readonly BackgroundTask _acquireSessionContinuouslyTask;

        /// <summary>
        /// Creates a new <see cref="SmppClient"/>.
        /// </summary>
        /// <param name="hostName">The host name of the SMPP service.</param>
        /// <param name="bindMode">The SMPP session bind mode.</param>
        /// <param name="clientId">The SMPP client ID.</param>
        /// <param name="password">The SMPP client password.</param>
        /// <param name="sourceAddress">The SMPP source address.</param>
        /// <param name="queryProcessor">The query processor use to accept incoming queries.</param>
        public SmppClient(
            string hostName,
            SmppBindMode bindMode,
            string clientId,
            string password,
            SmppSourceAddressInfo sourceAddress,
            ISmppClientPacketProcessor queryProcessor)
            // ReSharper disable once ExplicitCallerInfoArgument
            : this(new SmppClientSettings(hostName, bindMode, clientId, password, sourceAddress, queryProcessor))
        {
        }

        /// <summary>
        /// Creates a new <see cref="SmppClient"/>.
        /// </summary>
        /// <param name="settings">The client settings.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="settings"/> is <see langword="null"/>.</exception>
        public SmppClient(
            [NotNull] SmppClientSettings settings)
        {
            // The settings are sealed, so later changes to the caller's settings object cannot
            // alter a running client.
            _settings = settings.AsSealed();
            _outstandingRequestsSemaphore = new SemaphoreSlim(_settings.MaxConcurrentOutgoingRequests);
            // The loop starts at once but blocks on _startedEvent, so constructing a client opens
            // no connection.
            _acquireSessionContinuouslyTask = BackgroundTask.StartNew(AcquireSessionContinuouslyAsync, Faultable);
        }

        /// <inheritdoc />
        protected override void OnDisposing()
        {
            // Nested usings dispose in reverse order: the background task first, then the current
            // session (skipped when null), the event, and the semaphore last, so the loop is
            // stopped before the resources it uses go away.
            using (_outstandingRequestsSemaphore)
            using (_startedEvent)
                using (_session.Value)
                    using (_acquireSessionContinuouslyTask)
                    {
                    }

            base.OnDisposing();
        }

        /// <summary>
        /// Gets a value indicating whether the ESME client bound to the SMSC.
        /// </summary>
        public bool IsBound => _session.Value?.IsBound ?? false;

        private Task<SmppClientSession> AcquireSessionAsync(AsyncOptions asyncOptions)
        {
            // Hands back the in-flight acquisition task when there is one, instead of starting a
            // second retry chain.
            return _acquireSessionTask.GetOrSet(() => AcquireSessionAsyncInternal(asyncOptions),
                true,
                true,
                true);
        }

        /// <summary>
        /// A single bind attempt, which the retry policy repeats. A stored session that is still
        /// bound is returned as it is, so a retry after another caller's success costs nothing.
        /// </summary>
        private async Task<SmppClientSession> AcquireSessionAsyncCore(AsyncOptions asyncOptions)
        {
            try
            {
                var currentSession = (SmppClientSession)_session;
                if (currentSession != null && currentSession.IsBound)
                {
                    return currentSession;
                }

                Tracer.For(this).Verbose("Attempting to acquire new smpp session.");

                // A stale session that has lost its binding is disposed before it is replaced; the
                // field still points at it until a new bind succeeds.
                currentSession?.Dispose();

                // Until Complete is called, the scope owns the channel and session, so a failing
                // bind disposes both instead of leaking the socket.
                using (var scope = new DisposeScope())
                {
                    var channelSettings = new SmppClientChannelSettings(new DnsEndPoint(_settings.HostName, _settings.Port))
                    {
                        IsTlsEnabled = _settings.IsTlsEnabled,
                    };

                    var channel = scope.Add(() => new SmppClientChannel(channelSettings));
                    var sessionSettings = new SmppClientSessionSettings(_settings.BindMode, _settings.ClientId, _settings.Password, _settings.SourceAddressInfo, _settings.PacketProcessor)
                    {
                        MaxPacketsPerReceive = _settings.MaxPacketsPerReceive,
                        MaxPacketsPerSend = _settings.MaxPacketsPerSend,
                        MaxConcurrentIncomingRequests = _settings.MaxConcurrentIncomingRequests,
                        MaxQueuedIncomingRequests = _settings.MaxQueuedIncomingRequests,
                        EnquireLinkDelay = _settings.EnquireLinkDelay,
                        EnquireLinkResponseTimeout = _settings.EnquireLinkResponseTimeout,
                        MaxSendsPerSecond = _settings.MaxOutgoingRequestsPerSecond,
                    };

                    var session = scope.Add(() => new SmppClientSession(channel, sessionSettings));
                    // Faults of the session are watched by AcquireSessionContinuouslyAsync through
                    // OnFaulted, not surfaced here.
                    session.IgnoreFaulted();

                    await session.BindAsync(asyncOptions);

                    // Published only after BindAsync succeeds, so queries never see a half-bound
                    // session.
                    _session.Exchange(session);

                    // Complete releases ownership from the scope, so the returned session survives
                    // the end of the using block.
                    return scope.Complete(session);
                }
            }
            catch (Exception ex)
            {
                // Each failed attempt is logged and rethrown so the retry handler can decide
                // whether to try again.
                Tracer.For(this).With(ex).Error("Failed to acquire new smpp session.");
                throw;
            }
        }

        private Task<SmppClientSession> AcquireSessionAsyncInternal(AsyncOptions asyncOptions)
        {
            return AsyncRetryable.ExecuteAsync(() => AcquireSessionAsyncCore(asyncOptions), AcquireSessionExceptionHandler, AcquireSessionWaitStrategy, asyncOptions);
        }

        /// <summary>
        /// Runs for the client's lifetime. Each pass binds a session, then parks until that session
        /// faults or the loop is cancelled. It unbinds and disposes the session, then starts over,
        /// leaving only by exception.
        /// </summary>
        private async Task AcquireSessionContinuouslyAsync(AsyncOptions asyncOptions)
        {
            while (true)
            {
                await _startedEvent.WaitAsync(asyncOptions);

                asyncOptions.ThrowIfCancellationRequested();
                ThrowIfDisposed();
                ThrowIfFaulted();

                // Retries inside AcquireSessionAsyncInternal until a bind succeeds or a failure
                // type not marked ignorable escapes.
                var session = await AcquireSessionAsync(asyncOptions);
                var taskCompletionSource = new TaskCompletionSource();

                // This source never completes successfully: only a session fault or cancellation
                // ends the wait below, so each pass lasts as long as its session.
                session.OnFaulted(ex => taskCompletionSource.TrySetException(ex));

                // The registration is disposed in finally, so cancellation callbacks do not pile
                // up on the token across reconnect passes.
                var cancellationTokenRegistration = asyncOptions.CancellationToken.RegisterSafe(() => taskCompletionSource.TrySetCanceled());

                try
                {
                    try
                    {
                        await taskCompletionSource.Task;
                    }
                    catch (Exception ex)
                    {
                        // The session is disposed after this block whether or not unbinding
                        // succeeds, so a faulted session is never reused.
                        using (session)
                        {
                            if (session != null && session.IsBound)
                            {
                                if (ex is OperationCanceledException)
                                {
                                    Tracer.For(this).With(ex).Verbose($"SMPP session closing due to error, unbinding.");
                                }
                                else
                                {
                                    Tracer.For(this).With(ex).Error($"SMPP session closing due to error, unbinding.");
                                }

                                try
                                {
                                    // If shutdown already cancelled the loop's token, a linked
                                    // token would abort the unbind at once; switching to None lets
                                    // the sixty-second timeout alone bound it.
                                    var unbindAsyncOptions = asyncOptions.IsCancellationRequested ? AsyncOptions.None : asyncOptions;

                                    // With the caller's token not cancelled, the unbind ends at
                                    // whichever comes first, the caller cancelling or
                                    // UnbindTimeout elapsing.
                                    using (var unbindTimeoutCancellationTokenSource = new CancellationTokenSource(UnbindTimeout))
                                    using (var unbindCancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(unbindTimeoutCancellationTokenSource.Token, unbindAsyncOptions.CancellationToken))
                                    {
                                        await session.UnbindAsync(new AsyncOptions(unbindCancellationTokenSource.Token));
                                    }
                                }
                                catch (Exception ex2)
                                {
                                    Tracer.For(this).With(ex2).Error($"Failed to unbind SMPP session.");
                                }
                            }
                            else
                            {
                                if (ex is OperationCanceledException)
                                {
                                    Tracer.For(this).With(ex).Verbose($"SMPP session closing due to error.");
                                }
                                else
                                {
                                    Tracer.For(this).With(ex).Error($"SMPP session closing due to error.");
                                }
                            }
                        }

                        // A session fault only ends this pass and the loop reconnects; only
                        // cancellation rethrows and stops the loop.
                        if (asyncOptions.IsCancellationRequested)
                        {
                            throw;
                        }
                    }
                }
                finally
                {
                    // Runs on both the reconnect path and the cancellation path.
                    cancellationTokenRegistration.Dispose();
                }
            }
        }

        private async Task<SmppPacket> QueryAsyncCore(SmppPacket request, AsyncOptions asyncOptions)
        {
            asyncOptions.ThrowIfCancellationRequested();
            // Checked first, so a query before Start fails fast instead of waiting on a session
            // that never binds.
            ThrowIfNotStarted();
            ThrowIfDisposed();
            ThrowIfFaulted();

            // The wait sits outside the try, so a cancelled wait does not reach the finally and
            // release a slot it never took.
            await _outstandingRequestsSemaphore.WaitAsync(asyncOptions.CancellationToken);

            try
            {
                // A snapshot of the current session; queries never trigger acquisition, so a
                // dropped link makes them fail until the background loop rebinds.
                var currentSession = _session.Value;
                if (currentSession == null || !currentSession.IsBound)
                {
                    throw new SmppInvalidSessionException("SMPP Session is not bound.");
                }

                return await currentSession.QueryAsync(request, asyncOptions);
            }
            catch (SmppCommandException ex)
            {
                Tracer.For(this).With(ex).Error("Failed to send SMPP query, aborting.");
                throw;
            }
            catch (SmppInvalidSessionException ex)
            {
                Tracer.For(this).With(ex).Error("Failed to send SMPP query, aborting.");
                throw;
            }
            catch (OperationCanceledException) when (asyncOptions.IsCancellationRequested)
            {
                throw;
            }
            catch (Exception ex)
            {
                Tracer.For(this).With(ex).Error("Failed to send SMPP query, aborting.");
                // Any other failure is wrapped in SmppInvalidSessionException, so callers handle
                // one exception type for transport-level errors.
                throw new SmppInvalidSessionException("Failed to send SMPP query, aborting.", ex);
            }
            finally
            {
                // Frees the slot after success or failure, so a failed query never shrinks the
                // concurrency limit.
                _outstandingRequestsSemaphore.Release();
            }
        }

        /// <summary>
        /// Begins the process of maintaining the session in a continuously bound state.
        /// </summary>
        public void Start()
        {
            // Releases the background loop and unblocks queries; the loop itself performs the
            // first bind.
            _startedEvent.Set();
        }

        /// <summary>
        /// Delayed disposes the SMPP session, unbinding if necessary.
        /// </summary>
        public Task StopAsync(AsyncOptions asyncOptions)
        {
            // Stopping goes through the background loop's cancellation path, where a bound session
            // is unbound within UnbindTimeout and disposed before the loop exits.
            return _acquireSessionContinuouslyTask.StopAsync();
        }

        private void ThrowIfNotStarted()
        {
            // Setting the event is the only state change Start makes, so it serves as the started
            // flag.
            if (!_startedEvent.IsSet)
            {
                throw new InvalidOperationException("SmppSession has not been started.");
            }
        }

        /// <summary>
        /// Sends a read-only request to the SMSC and waits for a response.
        /// </summary>
        /// <param name="request">The request packet to send.</param>
        /// <param name="asyncOptions">The async options.</param>
        public Task<SmppPacket> QueryAsync([NotNull] SmppPacket request, AsyncOptions asyncOptions)
        {
            // Send failures other than the caller's cancellation reach the caller as
            // SmppCommandException or SmppInvalidSessionException.
            return QueryAsyncCore(request, asyncOptions);
        }
    }
}
