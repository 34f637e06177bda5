/*
 * Runs the connect, open and read steps of a client over an IXStream. Each step is an
 * XClientOperation bounded by soft and hard timeouts taken from the client settings. Each step
 * awaits one stream call. If that call ends by cancellation or disposal, the step checks a shared
 * TimeoutFlag and the stream's OperationTimeout property and reports a timeout as a
 * TimeoutException. On a stream error a step closes the stream, sending the error first when the
 * fault was local, and rethrows. Reads also detach the client's stream on a stream error or a hard
 * timeout, and their hard timeout only counts while queries are open.
 */
namespace SolteLio.Messaging.Client
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using SolteLio.Diagnostics;
    using SolteLio.Messaging.Channels;
    using SolteLio.Messaging.Streams;
    using SolteLio.Messaging.Stanzas;
    using SolteLio.Net;
    using SolteLio.Threading.Tasks;
    using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;

    public sealed partial class XClient : FaultableDisposableObject, IXChannel
    {
        private partial class ConnectOperation : XClientOperation
        {
            [DebuggerTraced(Category = XTrace.Routing, Importance = Importance.Normal)]
            public async Task<IXStream> ConnectAsync(AsyncOptions asyncOptions)
            {
                // Any failure, including a timeout, disposes the stream the operation built, then
                // rethrows the original exception.
                try
                {
                    await this.ExecuteWithTimeoutsAsync(asyncOptions);
                    return this._stream;
                }
                catch
                {
                    this._stream?.Dispose();
                    throw;
                }
            }
        }

        private class OpenOperation : XClientOperation
        {
            private readonly IXStream _stream;

            public OpenOperation(IXStream stream, XClient client)
                : base(client)
            {
                this._stream = stream;
            }

            protected override TimeSpan HardTimeout => this.Client.Settings.OpenHardTimeout;

            protected override string Name => "Open";

            protected override TimeSpan SoftTimeout => this.Client.Settings.OpenSoftTimeout;

            protected override async Task ExecuteAsyncCore(AsyncOptions asyncOptions)
            {
                // Fails fast on a caller token that is already cancelled, before touching the
                // stream.
                asyncOptions.ThrowIfCancellationRequested();

                try
                {
                    await this._stream.OpenAsync(asyncOptions);
                }
                catch (OperationCanceledException)
                {
                    // Cancellation or disposal may be the effect of OnTimeout disposing the
                    // stream. ThrowIfTimeout turns that case into a TimeoutException; otherwise
                    // the original exception is rethrown.
                    this.ThrowIfTimeout();
                    throw;
                }
                catch (ObjectDisposedException)
                {
                    this.ThrowIfTimeout();
                    throw;
                }
                catch (XStreamErrorException x)
                {
                    try
                    {
                        // A remote error needs only the closing handshake. For a local error the
                        // stream error is sent to the peer and the stream is drained until the
                        // peer closes. Failures while closing are ignored, so the caller sees the
                        // original stream error.
                        if (x.IsRemote)
                            await this._stream.CloseAsync(asyncOptions);
                        else
                        {
                            await this._stream.CloseAsync(x.StreamError, asyncOptions);
                            await this._stream.ReadUntilRemoteClosedAsync(asyncOptions);
                        }
                    }
                    catch
                    {
                    }

                    throw;
                }
            }

            protected override void OnTimeout()
            {
                // Marking the stream before disposing it lets ThrowIfTimeout treat the disposal or
                // cancellation that the pending OpenAsync then raises as a timeout. The empty
                // using block only disposes the stream.
                this._stream.Properties.SetValue(OperationTimeout, true);
                using (this._stream)
                {
                }
            }

            /// <summary>Opens the exchange of XMPP stanzas.</summary>
            /// <param name="asyncOptions">Asynchronous operation options.</param>
            [DebuggerTraced(Category = XTrace.Messaging, Importance = Importance.Normal)]
            public Task OpenAsync(AsyncOptions asyncOptions)
            {
                return this.ExecuteWithTimeoutsAsync(asyncOptions);
            }

            private void ThrowIfTimeout()
            {
                // TrySet either claims the flag, which also stops a later timeout from claiming
                // it, or fails because a timeout already did. Failing means the cancellation came
                // from the timeout.
                if (!this.TimeoutFlag.TrySet())
                    throw new TimeoutException();

                // Even when the flag was free, a stream marked by OnTimeout still reports a
                // timeout.
                if (this._stream.Properties.GetValueOrDefault(OperationTimeout))
                    throw new TimeoutException();
            }
        }

        /// <summary>
        /// Groups a query's options, its response and the completion source that finishes it.
        /// </summary>
        private sealed class QueryItem
        {
            public AsyncOptions AsyncOptions { get; set; }

            public XQueryResponse QueryResponse { get; set; }

            public TaskCompletionSource TaskCompletionSource { get; set; }
        }

        private partial class ReadOperation : XClientOperation
        {
            private readonly IXStream _stream;
            /// <summary>
            /// Written by ExecuteAsyncCore and read by ReadAsync after all tasks finish, possibly
            /// on another thread, hence volatile.
            /// </summary>
            private volatile IEnumerable<XStanza> _stanzas;

            public ReadOperation(IXStream stream, XClient client)
                : base(client)
            {
                this._stream = stream;
            }

            protected override TimeSpan HardTimeout => this.Client.Settings.ReadHardTimeout;

            protected override string Name => "Read";

            protected override TimeSpan SoftTimeout => this.Client.Settings.ReadSoftTimeout;

            protected override async Task ExecuteAsyncCore(AsyncOptions asyncOptions)
            {
                asyncOptions.ThrowIfCancellationRequested();

                try
                {
                    // Reads at most MaxStanzasPerRead stanzas in this call.
                    this._stanzas = await this._stream.ReadAsync(this.Client.Settings.MaxStanzasPerRead, asyncOptions);
                }
                catch (OperationCanceledException)
                {
                    this.ThrowIfTimeout();
                    throw;
                }
                catch (ObjectDisposedException)
                {
                    this.ThrowIfTimeout();
                    throw;
                }
                catch (XStreamErrorException x)
                {
                    try
                    {
                        if (x.IsRemote)
                            await this._stream.CloseAsync(asyncOptions);
                        else
                        {
                            await this._stream.CloseAsync(x.StreamError, asyncOptions);
                            await this._stream.ReadUntilRemoteClosedAsync(asyncOptions);
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // The client's stream is cleared whether or not closing succeeded, before
                        // the original error is rethrown.
                        this.Client.SetStream(null);
                    }

                    throw;
                }
            }

            [DebuggerTraced(Category = XTrace.Routing, Importance = Importance.Normal)]
            private Task ExecuteWithReadTimeoutsAsync(AsyncOptions asyncOptions)
            {
                // The returned task completes only when the read and both monitors finish. Each
                // monitor must therefore end through cancellation of its token or by its own
                // timeout.
                return Task.WhenAll(this.ExecuteAsync(asyncOptions), this.MonitorSoftReadTimeoutAsync(asyncOptions), this.MonitorHardReadTimeoutAsync(asyncOptions));
            }

            [DebuggerTraced(Category = XTrace.Routing, Importance = Importance.Normal)]
            private async Task MonitorHardReadTimeoutAsync(AsyncOptions asyncOptions)
            {
                // A zero or negative hard timeout disables this monitor.
                if (this.HardTimeout <= TimeSpan.Zero)
                    return;

                // Linking the caller's token with TimeoutCancellationSource ends the delay when
                // either is cancelled. The resulting cancellation is swallowed below.
                using (var cts = CancellationTokenSource.CreateLinkedTokenSource(asyncOptions.CancellationToken, this.TimeoutCancellationSource.Token))
                {
                    asyncOptions = asyncOptions.With(cts.Token);

                    try
                    {
                        while (true)
                        {
                            // Open queries are sampled before each wait, so a timeout fires only
                            // for a whole interval that began with queries open. With a 30 s
                            // timeout and no queries at t=0, a query opened at t=10 is first seen
                            // at t=30 and can time out at t=60 at the earliest.
                            bool hasOpenQueries = this.Client.HasOpenQueries;
                            await TaskEx.Delay(this.HardTimeout, asyncOptions.CancellationToken);
                            if (!hasOpenQueries)
                                continue;

                            // If the read already claimed the flag, it ended on its own, so the
                            // monitor quits through the swallowed cancellation.
                            if (!this.TimeoutFlag.TrySet())
                                throw new OperationCanceledException();

                            Tracer.For(this).Warning($"{this.Name} timeout, cancelling operation.");

                            // Cancels the running read and the linked timeout token, then lets
                            // OnTimeout mark and detach the stream.
                            this.OperationCancellationSource.Cancel();
                            this.TimeoutCancellationSource.Cancel();

                            this.OnTimeout();
                            break;
                        }
                    }
                    catch (OperationCanceledException)
                    {
                    }
                }
            }

            protected override void OnTimeout()
            {
                this._stream.Properties.SetValue(OperationTimeout, true);
                // Unlike the open timeout, this does not dispose the stream; it only marks it and
                // detaches it from the client.
                this.Client.SetStream(null);
            }

            /// <summary>Starts receiving XMPP stanzas.</summary>
            /// <param name="asyncOptions">Asynchronous operation options.</param>
            [DebuggerTraced(Category = XTrace.Messaging, Importance = Importance.Normal)]
            public Task<IEnumerable<XStanza>> ReadAsync(AsyncOptions asyncOptions)
            {
                // The stanza list is read only after all three tasks have completed.
                return this.ExecuteWithReadTimeoutsAsync(asyncOptions).ToResult(() => this._stanzas);
            }

            private void ThrowIfTimeout()
            {
                // Same check as when opening: a failed TrySet or a stream marked by OnTimeout
                // means the cancellation or disposal came from a hard timeout.
                if (!this.TimeoutFlag.TrySet())
                    throw new TimeoutException();

                if (this._stream.Properties.GetValueOrDefault(OperationTimeout))
                    throw new TimeoutException();
            }
        }
    }
}
