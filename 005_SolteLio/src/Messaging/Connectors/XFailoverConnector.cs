using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Linq;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Connectors;

/// <summary>
/// XMPP connector that tries multiple connector connectors for a connect until one succeeds.
/// </summary>
public class XFailoverConnector:
    IXConnector
{
    private readonly XFailoverConnectorSettings _settings;


    /// <summary>
    /// Creates a failover connector that wraps the given connectors.
    /// </summary>
    public XFailoverConnector(IEnumerable<IXConnector> connectors):
        this(new XFailoverConnectorSettings(connectors))
    {
    }


    /// <summary>
    /// Creates a failover connector that wraps the given connectors.
    /// </summary>
    public XFailoverConnector(params IXConnector[] connectors):
        this(new XFailoverConnectorSettings(connectors))
    {
    }


    /// <summary>
    /// Creates a failover connector from the given settings.
    /// </summary>
    public XFailoverConnector([NotNull] XFailoverConnectorSettings settings)
    {
        _settings = settings.AsSealed();
    }


    /// <summary>
    /// A <see cref="XStream" /> which wraps a connected stream and counts its read and write failures against its connector.
    /// </summary>
    private class XFailoverStream:
        XStream
    {
        private readonly IXConnector _connector;
        private readonly XFailoverConnectorCounters _counters;
        private readonly IXStream _stream;


        /// <summary>
        /// Create an instance of <see cref="XStream" /> which wraps the given <paramref name="stream" />.
        /// </summary>
        public XFailoverStream(XFailoverConnectorCounters counters, IXConnector connector, IXStream stream) : base(stream)
        {
            _counters = counters;
            _connector = connector;
            _stream = stream;
        }


        /// <summary>
        /// Disposes the wrapped stream before the base teardown runs.
        /// </summary>
        protected override void OnDisposing()
        {
            using (_stream)
            {}

            base.OnDisposing();
        }


        /// <summary>
        /// Entity from which stream was sent.
        /// </summary>
        public override XId From
        {
            get => _stream.From;
        }


        /// <summary>
        /// Stream Id.
        /// </summary>
        public override string Id
        {
            get => _stream.Id;
        }


        /// <summary>
        /// Primary language to use when sending stanzas annotated with TextValue over this stream.
        /// </summary>
        public override CultureInfo LanguageCulture
        {
            get => _stream.LanguageCulture;
        }


        /// <summary>
        /// Entity to which stream was sent.
        /// </summary>
        public override XId To
        {
            get => _stream.To;
        }


        /// <summary>
        /// Negotiated version.
        /// </summary>
        public override XStreamVersion Version
        {
            get => _stream.Version;
        }


        protected override Task CloseAsyncCore(XStreamError? streamError, AsyncOptions asyncOptions)
        {
            return _stream.CloseAsync(streamError, asyncOptions);
        }


        /// <summary>
        /// The wrapped stream was already opened during connect, so opening the wrapper has nothing
        /// left to do.
        /// </summary>
        protected override Task OpenAsyncCore(AsyncOptions<XStreamOpenProgressInfo> asyncOptions)
        {
            return Task.CompletedTask;
        }


        protected override async Task<IEnumerable<XStanza>> ReadAsyncCore([GreaterThan(0)] int count, AsyncOptions asyncOptions)
        {
            try
            {
                return await _stream.ReadAsync(count, asyncOptions);
            }
            catch (Exception exception)
            {
                // Read and write failures after a successful connect also count against the
                // connector, lowering its rank for later connects.
                _counters.Increment(_connector);
                throw;
            }
        }


        protected override Task WaitUntilRemoteClosedAsyncCore(AsyncOptions asyncOptions)
        {
            return _stream.WaitUntilRemoteClosedAsync(asyncOptions);
        }


        protected override async Task WriteAsyncCore([NotNull] IEnumerable<XStanza> stanzas, AsyncOptions asyncOptions)
        {
            try
            {
                await _stream.WriteAsync(stanzas, asyncOptions);
            }
            catch (Exception exception)
            {
                _counters.Increment(_connector);
                throw;
            }
        }
    }


    /// <summary>
    /// Connects to an XMPP server.
    /// </summary>
    public async Task<IXStream> ConnectAsync([NotNull] XInitiatorStreamSettings settings, AsyncOptions asyncOptions)
    {
        // Connectors with the fewest counted failures come first; OrderBy is stable, so ties keep
        // their configured order.
        var connectors = new Queue<IXConnector>(_settings.Connectors.OrderBy(_settings.Counters.Get));

        if (connectors.IsEmpty())
            throw new InvalidOperationException("No connectors available.");

        async Task<IXStream> connectAndOpenAsync(IXConnector connector)
        {
            var stream = await connector.ConnectAsync(settings, asyncOptions);

            try
            {
                // Disposing the stream on cancellation aborts an open that would otherwise ignore
                // the token; the registration is dropped once the open ends.
                using (asyncOptions.CancellationToken.RegisterSafe(stream.Dispose))
                    await stream.OpenAsync(asyncOptions);
            }
            catch (Exception exception)
            {
                // A stream that failed to open is disposed here so the failover loop never sees a
                // half-open stream.
                stream.Dispose();
                stream.IgnoreFaulted();
                throw;
            }

            return stream;
        }

        // List of pending connects and their assigned connectors in the order in which they were connected.
        List<Tuple<IXConnector, Task<IXStream>>> connects = new();

        // State in which to begin each connect; gets increasingly patient with failure.
        WaitState waitState = new();

        // lcts lets this method cancel the losing connects without cancelling the caller's token;
        // cts fires on either.
        using var lcts = new CancellationTokenSource();
        using var cts = CancellationTokenSource.CreateLinkedTokenSource(lcts.Token, asyncOptions.CancellationToken);

        // Every connect and delay started below observes cts, so cancelling lcts reaches all of
        // them.
        asyncOptions = asyncOptions.With(cts.Token);

        while (true)
        {
            try
            {
                // Throw if operation is cancelled.
                asyncOptions.ThrowIfCancellationRequested();

                // Start a new connect if there is one.
                if (!connectors.IsEmpty())
                {
                    var connector = connectors.Dequeue();
                    var connectTask = connectAndOpenAsync(connector);

                    connects.Add(Tuple.Create(connector, connectTask));

                    IEnumerable<Task> connectTasks = connects.Select(x => x.Item2);

                    // The wait before the next connect grows with waitState, so later routes are
                    // started further apart.
                    var state = _settings.WaitStrategy.GetNextPeriod(waitState);

                    waitState = waitState.Next();

                    // Break out after a cancellation or the expected period.
                    var delayTask = state > TimeSpan.Zero? TaskEx.Delay(state, asyncOptions.CancellationToken) : Task.CompletedTask;

                    // The delay is cancelled when lcts or the caller cancels; its fault is ignored
                    // so it is never reported as unobserved.
                    delayTask.IgnoreFaulted();

                    connectTasks = connectTasks.Append(delayTask);

                    await Task.WhenAny(connectTasks);

                    // Get first completed connects.
                    var completedConnect = connects.FirstOrDefault(x => x.Item2.IsRanToCompletion());

                    // No connect has succeeded yet, so the loop starts the next connector or waits
                    // again.
                    if (completedConnect is null)
                        // Either we got notification to try earlier, or the delay period elapsed.
                        continue;
                }

                // Reached once a connect succeeded or when no connectors are left to start; the
                // inner loop then settles the list.
                XFailoverStream? stream = null;
                Exception? streamException = null;

                // Drains every connect in the list, so a winner's surplus streams are disposed and
                // every failure is counted before returning.
                while (!connects.IsEmpty())
                {
                    // Find first completed connect.
                    var connect = connects.FirstOrDefault(x => x.Item2.IsCompleted);

                    // All remaining connects are still pending; wait for any one instead of
                    // spinning.
                    if (connect is null)
                    {
                        // Wait for a connect to complete.
                        await Task.WhenAny(connects.Select(x => x.Item2));
                        continue;
                    }

                    // Remove the connect so we don't listen for it again.
                    connects.Remove(connect);

                    try
                    {
                        // Get the connect stream.
                        var connectedStream = await connect.Item2;

                        // Use this connect's stream if there is not one already.
                        if (stream is null)
                        {
                            // The first connect found completed wins; cancelling lcts also cancels
                            // cts, which every other pending connect and delay uses.
                            stream = new XFailoverStream(_settings.Counters, connect.Item1, connectedStream);

                            // Cancel all the other connects.
                            lcts.Cancel();
                        }
                        else
                        {
                            // Dispose of the surplus stream.
                            connectedStream.Dispose();
                            // Any fault from disposing a surplus stream is deliberately not
                            // observed.
                            connectedStream.IgnoreFaulted();
                        }
                    }
                    catch (OperationCanceledException e)
                    {
                        // Keep the first exception so the rethrow after all connects fail reports
                        // the earliest failure, not the last.
                        streamException ??= e;

                        // Cancellation of losing connects happens too fast to log.
                        if (lcts.IsCancellationRequested)
                            continue;

                        _settings.Counters.Increment(connect.Item1);
                    }
                    catch (ObjectDisposedException e)
                    {
                        // A losing connect can see its stream disposed by the cancellation
                        // registration, which shows up as ObjectDisposedException rather than
                        // cancellation.
                        streamException ??= e;

                        // Cancellation of losing connects happens too fast to log, so not ignoring this can cause a spurious failure count increment.
                        if (lcts.IsCancellationRequested)
                            continue;
                            
                        _settings.Counters.Increment(connect.Item1);
                    }
                    catch (Exception e)
                    {
                        // Remember this exception in case there is no successful connect.
                        streamException ??= e;

                        _settings.Counters.Increment(connect.Item1);
                    }
                }

                // Return the connect stream.
                if (stream is not null)
                    return stream;

                // All permitted connects failed.
                streamException.Throw();

                // Resets state if Throw returns without throwing, and the loop starts over.
                stream = null;
                streamException = null;

                continue;
            }
            catch
            {
                // Cancel all the other pending connects.
                lcts.Cancel();

                // Dispose of the stream of each outstanding connect once it completes.
                connects.ForEach(x => x.Item2.ContinueWithSynchronously(t =>
                {
                    // Only completed streams can be disposed; a faulted or cancelled connect has
                    // no stream to dispose.
                    if (t.IsRanToCompletion())
                        t.Result.Dispose();

                    t.IgnoreFaulted();
                }));

                // Rethrows the caller's cancellation or the remembered connect failure after
                // cleanup.
                throw;
            }
        }
    }
}
