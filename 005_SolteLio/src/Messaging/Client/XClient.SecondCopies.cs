/*
 * Runs the client's two long-lived loops and the calls that feed them. SendAsync and QueryAsync
 * add a WriteItem to the shared _writeQueue under _syncRoot and then set _writeEvent.
 * WriteContinuouslyAsync waits for _isStarted, connects a fresh stream through ConnectOperation,
 * publishes it with SetStream and drains the queue head first, reconnecting while a pass ends in
 * failure. ReadContinuouslyAsync waits until _stream is set and reads stanzas from it: results
 * complete the matching open query, queries are answered in the background, and every other stanza
 * goes to _stanzas. ReadOperation's soft-timeout monitor raises gateway error stanzas while open
 * queries get no answer.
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
using System.Reactive;
using SolteLio.Messaging.Sessions;

namespace SolteLio.Messaging.Client
{
    public sealed partial class XClient : FaultableDisposableObject, IXChannel
    {
        private partial class ConnectOperation : XClientOperation
        {
            /// <summary>
            /// Runs ExecuteAsync through Task.Run with an options set built from the caller's plus
            /// Silent and InlineSynchronousContinuations. It then returns the _stream field that
            /// the connect steps filled in, so an exception or cancellation from ExecuteAsync
            /// surfaces here instead of a stream.
            /// </summary>
            public async Task<IXStream> ConnectAsync(AsyncOptions asyncOptions)
            {
                AsyncOptions silent = asyncOptions.Enumerate(AsyncOption.Silent, this, AsyncOption.InlineSynchronousContinuations).ToAsyncOptions();
                await Task.Run(() => ExecuteAsync(silent), silent);
                return _stream;
            }
        }

        /// <summary>
        /// Drains _writeQueue onto one stream, head first. Returns true when the queue is empty or
        /// the head item was cancelled. Returns false when the client has stopped, the stream no
        /// longer writes, or a write keeps failing past Settings.WriteReconnectTimeout counted from
        /// firstEnqueuedWrite. A false result makes the caller connect again.
        /// </summary>
        private async Task<Boolean> WriteAsync(TimePoint firstEnqueuedWrite, IXStream stream, AsyncOptions asyncOptions)
        {
            /* 
            Note that the first enqueued `WriteItem` is the one being written at the moment.
            */

            while (true)
            {
                WriteItem nextWriteItem;

                lock (_syncRoot.CheckLock())
                {
                    if (_writeQueue.Count == 0)
                        return true;

                    // The head is only peeked here and removed after its write succeeds, so
                    // SendAsync can keep appending under the lock while the write is in flight.
                    nextWriteItem = _writeQueue[0];
                }

                AsyncOptions individualAsyncOptions = nextWriteItem.AsyncOptions;

                // A stopped client or a stream that can no longer write fails just this head item
                // and ends the pass with false.
                if (!_isStarted || !stream.CanWrite)
                {
                    nextWriteItem.TaskCompletionSource.SetException(new XClientException("The XClient has stopped writing."));
                    return false;
                }

                // A cancelled item gets OperationCanceledException and ends the pass with true, so
                // the cycle finishes instead of reconnecting.
                if (individualAsyncOptions.IsCancellationRequested)
                {
                    nextWriteItem.TaskCompletionSource.SetException(new OperationCanceledException());
                    return true;
                }

                // FirstAttempt is stamped only on the first try and is kept when the same item is
                // written again.
                if (nextWriteItem.FirstAttempt == null)
                    nextWriteItem.FirstAttempt = DateTime.UtcNow;

                try
                {
                    await stream.WriteAsync(nextWriteItem.Stanza, individualAsyncOptions);
                    nextWriteItem.TaskCompletionSource.SetResult();
                }
                catch (Exception ex)
                {
                    // While the stream still accepts writes and less than WriteReconnectTimeout
                    // has passed since firstEnqueuedWrite, the loop goes round again with the same
                    // head item, because it was never dequeued. Past that point the item fails
                    // with the original exception wrapped, and the pass ends with false.
                    if (stream.CanWrite && TimeUtilities.LessThanTimeSpan(DateTime.UtcNow - firstEnqueuedWrite, Settings.WriteReconnectTimeout))
                    {
                        continue;
                    }
                    else
                    {
                        nextWriteItem.TaskCompletionSource.SetException(new AggregateException("The XClient encountered fatal exceptions while writing.", ex));
                        return false;
                    }
                }

                lock (_syncRoot.CheckLock())
                {
                    // Removes the item only if it is still the head, compared by reference, so a
                    // list that changed meanwhile is not cut at the wrong place.
                    if (_writeQueue.Count != 0 && object.ReferenceEquals(_writeQueue[0], nextWriteItem))
                        _writeQueue.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// One connect-and-drain cycle. It waits a jittered delay, connects, publishes the stream,
        /// drains the queue, and repeats while draining returns false. For example, with
        /// ConnectInterval at 2 s and RandomDouble returning 1.25, the wait is 2000 × 1.25 = 2500
        /// ms before each connect, including the first.
        /// </summary>
        private async Task WriteAsync(AsyncOptions asyncOptions)
        {
            AsyncOptions individualAsyncOptions = asyncOptions.Enumerate(AsyncOption.InlineSynchronousContinuations).ToAsyncOptions();

            // Starts the write-retry window when the cycle begins. After a failed pass it becomes
            // TimePoint.MaxValue, which also marks later connects as reconnects for the rejection
            // handling below.
            TimePoint firstEnqueuedWrite = TimePoint.Now;

            while (true)
            {
                asyncOptions.ThrowIfCancellationRequested();

                // A new ConnectOperation for each attempt keeps its TimeoutFlag specific to that
                // attempt.
                ConnectOperation connectOperation = new ConnectOperation(Settings.Credentials, this);

                await Task.Delay(TimeSpan.FromMilliseconds(Settings.ConnectInterval.TotalMilliseconds * RandomUtilities.RandomDouble(1, Settings.ConnectIntervalJitter)), individualAsyncOptions);

                IXStream stream;
                try
                {
                    stream = await connectOperation.ConnectAsync(individualAsyncOptions);
                }
                catch (OperationCanceledException)
                {
                    // A cancellation caused by the attempt's own timeout, shown by TimeoutFlag,
                    // loops to a fresh attempt. Any other cancellation propagates.
                    if (connectOperation.TimeoutFlag.IsSet)
                        continue;
                    throw;
                }
                catch (XClientException ex) when (ex.Reason == XClientExceptionReason.RemoteStreamRejected)
                {
                    XStanzaErrorException abortException = (XStanzaErrorException)ex.InnerException;
                    XStanzaError abortError = abortException.StanzaError;

                    // A policy-violation rejection carrying exactly this text, compared ignoring
                    // case, faults the client and its children before rethrowing, because the text
                    // says a newer connection has taken over.
                    if (abortError.IsMatch(StanzaErrorCondition.PolicyViolation) && string.Equals(abortError.Text, "This connection is more recent than the current one, therefore the current connection cannot proceed.", StringComparison.InvariantCultureIgnoreCase))
                    {
                        FaultChildrenAndSelf(abortException);
                        throw;
                    }

                    // Any other rejection faults the client only on a reconnect, marked by
                    // firstEnqueuedWrite being MaxValue; on the first connect it just propagates.
                    if (firstEnqueuedWrite == TimePoint.MaxValue)
                        FaultChildrenAndSelf(abortException);

                    throw;
                }

                // Publishing the stream releases ReadAsync, which waits for _stream to become
                // non-null before reading.
                SetStream(stream);

                // True ends the cycle. False (stopped client, closed stream or lasting write
                // failure) goes round to a new connection.
                Boolean stop = await WriteAsync(firstEnqueuedWrite, stream, individualAsyncOptions);
                if (stop)
                    break;

                firstEnqueuedWrite = TimePoint.MaxValue;
            }
        }

        /// <summary>
        /// Never returns on its own: it waits for the client to be started, runs a cycle, then
        /// waits for _writeEvent, which SendAsync and QueryAsync set after queueing. An exception
        /// from a cycle ends this loop.
        /// </summary>
        private async Task WriteContinuouslyAsync(AsyncOptions asyncOptions)
        {
            while (true)
            {
                await _isStarted;
                await WriteAsync(asyncOptions);
                await _writeEvent;
            }
        }

        /// <summary>
        /// Writes a query's request through the write queue and then runs a QueryOperation for it.
        /// The item sits in _pendingQueries from the start and joins _openQueries only after the
        /// request is written. The finally removes it from both whether the query completes, fails
        /// or is cancelled.
        /// </summary>
        public async Task QueryAsync([NotNull] XQueryResponse queryResponse, AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();

            QueryItem queryItem = new QueryItem { QueryResponse = queryResponse, AsyncOptions = asyncOptions };
            lock (_syncRoot.CheckLock())
            {
                _pendingQueries.Add(queryItem);
            }

            TaskCompletionSource taskCompletionSource = new TaskCompletionSource();

            WriteItem writeItem = new WriteItem
            {
                Stanza = (XStanza)queryResponse.Request,
                AsyncOptions = asyncOptions,
                TaskCompletionSource = taskCompletionSource
            };
            lock (_syncRoot.CheckLock())
            {
                _writeQueue.Add(writeItem);
            }
            // Setting the event after the item is queued lets a write loop waiting on _writeEvent
            // pick it up.
            _writeEvent.Set();

            try
            {
                // Completes once WriteAsync has written the request, or throws when the item is
                // cancelled or the write loop gives up on it.
                await taskCompletionSource;

                lock (_syncRoot.CheckLock())
                {
                    // ReadAsync matches results only against _openQueries, so a query can be
                    // completed only from this point on.
                    _openQueries.Add(queryItem);
                }

                await new QueryOperation(queryResponse, this).ExecuteAsync(asyncOptions);
            }
            finally
            {
                lock (_syncRoot.CheckLock())
                {
                    _openQueries.Remove(queryItem);
                    _pendingQueries.Remove(queryItem);
                }
            }
        }

        /// <summary>
        /// Queues the stanza for the write loop and completes once it has been written; a failed or
        /// cancelled write surfaces here through the completion source.
        /// </summary>
        public async Task SendAsync([NotNull] XStanza stanza, AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();

            TaskCompletionSource taskCompletionSource = new TaskCompletionSource();

            WriteItem writeItem = new WriteItem
            {
                Stanza = stanza,
                AsyncOptions = asyncOptions,
                TaskCompletionSource = taskCompletionSource
            };
            lock (_syncRoot.CheckLock())
            {
                _writeQueue.Add(writeItem);
            }
            _writeEvent.Set();

            await taskCompletionSource;
        }

        private async Task ProcessQueryAsync(XQuery query, AsyncOptions asyncOptions)
        {
            await this._respondable.RespondAsync(query, asyncOptions);
        }

        /// <summary>
        /// Reads stanzas from one stream until a read throws. A failure on the current _stream
        /// marks the client unreachable, faults the open queries and clears the stream with an
        /// Aborted error before rethrowing. A failure on a stream that has already been replaced is
        /// only rethrown.
        /// </summary>
        [ExplicitException(typeof(ObjectFaultedException))]
        [ExplicitException(typeof(ObjectDisposedException))]
        private async Task ReadAsync(IXStream stream, AsyncOptions asyncOptions)
        {
            await stream.WaitAsync(this, async (readCancellationToken) =>
            {
                // Read stanzas until the stream says it's finished or is disposed
                while (true)
                {
                    XStanza? stanza;
                    // Race the stream's read and disposal
                    try
                    {
                        stanza = await Disposable.WaitAsync(this, stream.ReadAsync(readCancellationToken));
                        // Record out-of-band connectivity data
                        // This isn't for accuracy, but for efficiency
                        lock (_syncRoot.CheckLock())
                        {
                            // Reachability is copied from the stream only while the last known
                            // value is missing or Unreachable, so a known reachable value is not
                            // rewritten on every stanza.
                            if (_lastReachability == null || _lastReachability == Reachability.Unreachable)
                                _lastReachability = stream.Properties.GetValueOrDefault<Reachability?>(XStanza.IncomingReachabilityProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        // If it's not the latest stream which has faulted, ignore it
                        if (!ReferenceEquals(stream, _stream))
                            throw;
                        // Otherwise, fault the queries
                        lock (_syncRoot.CheckLock())
                        {
                            this._lastReachability = Reachability.Unreachable;
                        }
                        FaultOpenQueries(ex);
                        // Fault the latest stream too to deal with the TCP socket dying
                        SetStream(default, XStanzaErrors.Aborted);
                        throw;
                    }
                    // A null read is skipped, and the loop keeps reading the same stream.
                    if (stanza == null)
                        continue;
                    // Mark the stanza as received now
                    stanza.ReceivedAt = Time.UtcNow;
                    // All dispatch happens under _syncRoot, so subscribers to _stanzas are called
                    // while the lock is held.
                    lock (_syncRoot.CheckLock())
                    {
                        // Process the stanza
                        if (stanza is XResult resultStanza)
                        {
                            // Special case, results complete queries so raise it in case the server layer is waiting
                            // The alternative is to push the query/result code down into the stream/stanza classes
                            _stanzas.OnNext(resultStanza);
                            // Complete query with matching ID
                            var item = _openQueries.FirstOrDefault(x =>
                                x.Id == resultStanza.Id);
                            // A result whose Id matches no open query, for example one that
                            // arrives after its query was removed, is only traced.
                            if (item == null)
                            {
                                // Handle stray result stanzas
                                var error = resultStanza.Error;
                                Tracer.For(this).Debug($"Got unmatched XResult stanza {resultStanza.Id} from {resultStanza.From}.{(error == null ? "" : (" " + error))}");
                            }
                            else
                            {
                                // Send result
                                try
                                {
                                    // A failure to complete the query is traced and does not stop
                                    // the read loop.
                                    item.TaskCompletionSource.SetResult(resultStanza);
                                }
                                catch (Exception ex)
                                {
                                    // We need to complete this..., but no one is listening
                                    Tracer.For(this).With(ex).Debug($"No one was waiting for query {item.Id} to complete with an error.");
                                }
                            }
                        }
                        else if (stanza is XQuery queryStanza)
                        {
                            // Special case, queries are allocated a query ID which must be present with the response
                            // Respond to the query..., but do so asynchronously to keep the read loop happy
                            BackgroundTask.StartNew
                            (
                                queryAsyncOptions =>
                                    ProcessQueryAsync(queryStanza, queryAsyncOptions),
                                Faultable
                            );
                        }
                        else
                        {
                            // Handle generic stanzas
                            _stanzas.OnNext(stanza);
                        }
                    }
                }
            }, asyncOptions);
        }

        /// <summary>
        /// Waits until _stream is non-null or the client is disposed, then reads from that stream.
        /// </summary>
        private async Task ReadAsync(AsyncOptions asyncOptions)
        {
            // Wait for a stream
            var stream = await this.Disposable.WaitForNotNullOrDisposedAsync(this, () =>
                this._stream, null!, asyncOptions.CancellationToken);

            await ReadAsync(stream, asyncOptions);
        }

        /// <summary>
        /// Each pass waits for the current stream and reads it. Cancellation is checked before each
        /// pass, and an exception from a read ends the loop.
        /// </summary>
        private async Task ReadContinuouslyAsync(AsyncOptions asyncOptions)
        {
            while (true)
            {
                asyncOptions.ThrowIfCancellationRequested();
                // Wait for the client to have an open stream
                await ReadAsync(asyncOptions);
            }
        }

        private partial class ReadOperation : XClientOperation
        {
            /// <summary>
            /// Raises XBadGatewayError stanzas through FireOnDataAsync while queries stay
            /// unanswered. Each round races a reachability probe from PacketReader against a
            /// SoftTimeout delay and samples LastReachability and HasOpenQueries at its start. A
            /// SoftTimeout of zero or less turns the monitor off. Cancellation from the caller or
            /// from TimeoutCancellationSource ends it quietly.
            /// </summary>
            [DebuggerTraced(Category = XTrace.Routing, Importance = Importance.Normal)]
            private async Task MonitorSoftReadTimeoutAsync(AsyncOptions asyncOptions)
            {
                if (this.SoftTimeout <= TimeSpan.Zero)
                    return;

                // Linking with TimeoutCancellationSource lets the operation's own timeout end the
                // monitor, not only the caller's token.
                using (var cts = CancellationTokenSource.CreateLinkedTokenSource(asyncOptions.CancellationToken, this.TimeoutCancellationSource.Token))
                {
                    asyncOptions = asyncOptions.With(cts.Token);

                    try
                    {
                        while (true)
                        {
                            Reachability reachability = this.Client.LastReachability;
                            bool hasOpenQueries = this.Client.HasOpenQueries;
                            var readers = this.Client.PacketReader.GetRandomReachabilityAsync();
                            var watchers = Task.Delay(this.SoftTimeout, asyncOptions.CancellationToken);
                            await Task.WhenAny(readers, watchers);
                            asyncOptions.ThrowIfCancellationRequested();

                            // Taken when the delay has not finished (so the probe won), or when
                            // the delay faulted or was cancelled. Only the Unverified check runs
                            // then, using the reachability sampled at the start of the round.
                            if (!watchers.IsCompleted || watchers.IsFaulted || watchers.IsCanceled)
                            {
                                // Unverified needs three things: no stanzas collected by this
                                // operation, the client's reachability unchanged since the round
                                // began, and queries open at that time.
                                if ((this._stanzas == null || !this._stanzas.Any()) && this.Client.LastReachability == reachability && hasOpenQueries)
                                {
                                    Tracer.For(this).Warning($"{this.Name} is taking longer than expected, entering unverified state.");

                                    var stanza = new XBadGatewayError(
                                        XBadGatewayErrorType.Unverified,
                                        "The gateway failed to respond within an acceptable amount of time.",
                                        "A stream layer did not respond within an expected amount of time."
                                    );

                                    await this.Client.FireOnDataAsync(new XClientDataEventArgs(stanza));
                                }
                            }
                            else if (reachability != Reachability.Unreachable)
                            {
                                // Taken when the delay ran out and the sampled reachability was
                                // not Unreachable. It waits for the probe, counts a failed probe
                                // as Unreachable, and raises Unreachable when the result differs
                                // from the client's current value.
                                try
                                {
                                    reachability = await readers;
                                }
                                catch
                                {
                                    reachability = Reachability.Unreachable;
                                }

                                if (this.Client.LastReachability != reachability)
                                {
                                    Tracer.For(this).Warning($"{this.Name} is taking longer than expected, entering unreachable state.");

                                    var stanza = new XBadGatewayError(
                                        XBadGatewayErrorType.Unreachable,
                                        "A route to the service could not be established.",
                                        "Could not route data to a service within an acceptable amount of time."
                                    );

                                    await this.Client.FireOnDataAsync(new XClientDataEventArgs(stanza));
                                }
                                // The same Unverified check, but made against the probe's result,
                                // so it fires only when the probe agrees with the client's current
                                // reachability.
                                if ((this._stanzas == null || !this._stanzas.Any()) && this.Client.LastReachability == reachability && hasOpenQueries)
                                {
                                    Tracer.For(this).Warning($"{this.Name} is taking longer than expected, entering unverified state.");

                                    var stanza = new XBadGatewayError(
                                        XBadGatewayErrorType.Unverified,
                                        "The gateway failed to respond within an acceptable amount of time.",
                                        "A stream layer did not respond within an expected amount of time."
                                    );

                                    await this.Client.FireOnDataAsync(new XClientDataEventArgs(stanza));
                                }
                            }
                        }
                    }
                    catch (OperationCanceledException)
                    {
                    }
                }
            }
        }
    }
}
