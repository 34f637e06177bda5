/*
 * Runs client operations, chiefly writing stanzas to a stream, under a hard and a soft timeout,
 * and uses a shared TimeoutFlag to decide whether completion or a timeout wins.
 * ExecuteWithTimeoutsAsync starts the execution and the timeout monitors together and waits for
 * all of them. ExecuteAsync links the caller's token with OperationCancellationSource and runs the
 * subclass core. It then cancels TimeoutCancellationSource so the monitors stop. A monitor that
 * claims the flag first cancels the operation and calls OnTimeout, while execution that claims it
 * first ends the race. WriteOperation detaches the client's stream on a timeout or a stream error.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Net;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;

namespace SolteLio.Messaging.Client
{
    public sealed partial class XClient :
        FaultableDisposableObject,
        IXChannel,
        IXChannelStateProvider,
        IXObservable,
        IXQueryable,
        IXSendable,
        IXRespondable,
        IXRestful
    {
        #region ReadOperation

        private partial class ReadOperation : XClientOperation
        {
            /// <summary>
            /// Soft timeout for reads, which fires only once queries are open and the network's
            /// reachability has changed; zero or negative SoftTimeout disables it.
            /// </summary>
            private async Task MonitorSoftReadTimeoutAsync(AsyncOptions asyncOptions)
            {
                CancellationTokenSource timeoutCancellationTokenSource = null;

                try
                {
                    if (this.SoftTimeout > TimeSpan.Zero)
                    {
                        // Linking to TimeoutCancellationSource lets a finished execution, or
                        // another monitor's timeout, end this wait early.
                        timeoutCancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(
                            asyncOptions.CancellationToken,
                            this.TimeoutCancellationSource.Token);

                        asyncOptions = asyncOptions.With(timeoutCancellationTokenSource.Token);

                        bool hasOpenQueries;

                        // HasOpenQueries is sampled before each delay, so the loop ends only after
                        // a full period that began with open queries. With SoftTimeout 10s, no
                        // queries at t=0 but some at t=10, the loop exits at t=20.
                        do
                        {
                            hasOpenQueries = this.Client.HasOpenQueries;

                            await TaskEx.Delay(this.SoftTimeout, asyncOptions.CancellationToken);
                        }
                        while (!hasOpenQueries);

                        Tracer.For(this).Verbose($"{this.Name} soft timeout, starting reachability check.");

                        // Wait until we are back on the network, or until the reachability status changes.
                        await this.Client.Disposable.WaitAsync(
                            this,
                            this.Client.Settings.ReachabilityProvider.WaitForReachabilityAsync(
                                reachability => this.Client.LastReachability != reachability,
                                asyncOptions));

                        // TrySet failing means execution finished or another monitor timed out
                        // first; the OCE thrown here is swallowed by the catch below.
                        if (!this.TimeoutFlag.TrySet())
                        {
                            throw new OperationCanceledException();
                        }

                        Tracer.For(this).Warning($"{this.Name} timeout, cancelling operation.");

                        // Cancelling the operation stops the pending work, and cancelling
                        // TimeoutCancellationSource stops the other monitors.
                        this.OperationCancellationSource.Cancel();
                        this.TimeoutCancellationSource.Cancel();

                        this.OnTimeout();
                    }
                }
                catch (OperationCanceledException)
                {
                    // OCE here indicates the timeout was alread triggered, so everything is fine here.
                }
                finally
                {
                    if (timeoutCancellationTokenSource != null)
                    {
                        timeoutCancellationTokenSource.Dispose();
                    }
                }
            }
        }

        #endregion

        #region WriteItem

        /// <summary>
        /// Pairs a stanza with its call's options, completion source and whether it is being
        /// written.
        /// </summary>
        private sealed class WriteItem
        {
            public AsyncOptions AsyncOptions { get; set; }

            public bool IsWriting { get; set; }

            public XStanza Stanza { get; set; }

            public TaskCompletionSource TaskCompletionSource { get; set; }
        }

        #endregion

        #region WriteOperation

        private class WriteOperation : XClientOperation
        {
            private readonly IEnumerable<XStanza> _stanzas;
            private readonly IXStream _stream;

            /// <summary>
            /// The stanzas are handed to the stream in one WriteAsync call per operation.
            /// </summary>
            public WriteOperation(IEnumerable<XStanza> stanzas, IXStream stream, XClient client) :
                base(client)
            {
                _stanzas = stanzas;
                _stream = stream;
            }

            protected override TimeSpan HardTimeout => this.Client.Settings.WriteHardTimeout;

            protected override string Name => "Write";

            protected override TimeSpan SoftTimeout => this.Client.Settings.WriteSoftTimeout;

            protected override async Task ExecuteAsyncCore(AsyncOptions asyncOptions)
            {
                // Fails fast before touching the stream if the caller has already cancelled.
                asyncOptions.ThrowIfCancellationRequested();

                try
                {
                    await _stream.WriteAsync(_stanzas, asyncOptions);
                }
                catch (OperationCanceledException)
                {
                    // Turns a cancellation caused by a timeout into TimeoutException; otherwise
                    // the original exception is rethrown.
                    ThrowIfTimeout();
                    throw;
                }
                catch (ObjectDisposedException)
                {
                    // Writing to a stream that a timeout has already detached can surface as
                    // ObjectDisposedException, so it gets the same timeout check.
                    ThrowIfTimeout();
                    throw;
                }
                catch (XStreamErrorException ex)
                {
                    // Tries to close the stream with the received error and wait for the remote
                    // side; failures here are ignored so that the original stream error is what
                    // gets rethrown.
                    try
                    {
                        await _stream.CloseAsync(ex.StreamError, asyncOptions);
                        await _stream.WaitUntilRemoteClosedAsync(asyncOptions);
                    }
                    catch
                    {
                        // Ignore.
                    }
                    finally
                    {
                        // Runs whether or not closing succeeded, so the client never keeps a
                        // stream that reported an error.
                        this.Client.SetStream(null);
                    }

                    throw;
                }
            }

            protected override void OnTimeout()
            {
                _stream.Properties.SetValue(OperationTimeout, true); // This allows anyone listening on the stream to detect the timeout even if the exception gets coverted.

                // Detaching the stream makes the client stop using the stream that timed out.
                this.Client.SetStream(null);
            }

            /// <summary>
            /// TrySet failing means a monitor already claimed a timeout. If it succeeds, this call
            /// takes the flag so no monitor can report a timeout later. The stream property then
            /// catches a timeout marked on the same stream by an earlier operation.
            /// </summary>
            private void ThrowIfTimeout()
            {
                if (!this.TimeoutFlag.TrySet())
                {
                    throw new TimeoutException();
                }

                if (_stream.Properties.GetValueOrDefault<bool>(OperationTimeout))
                {
                    throw new TimeoutException();
                }
            }

            /// <summary>
            /// Public entry point; each WriteOperation can run only once.
            /// </summary>
            public Task WriteAsync(AsyncOptions asyncOptions)
            {
                return ExecuteWithTimeoutsAsync(asyncOptions);
            }
        }

        #endregion

        #region XClientOperation

        private abstract partial class XClientOperation : DisposableObject
        {
            /// <summary>
            /// Guards ExecuteAsync so an operation object is single-use.
            /// </summary>
            private readonly InterlockedFlag _executedFlag = new InterlockedFlag();

            protected XClientOperation(XClient client)
            {
                this.Client = client;
            }

            protected async Task ExecuteAsync(AsyncOptions asyncOptions)
            {
                asyncOptions.ThrowIfCancellationRequested();

                // A second call throws instead of running the core again.
                if (!_executedFlag.TrySet())
                {
                    throw new InvalidOperationException("Operation has already been executed.");
                }

                // The core sees cancellation either from the caller or from a timeout monitor
                // cancelling OperationCancellationSource.
                using (var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(
                    asyncOptions.CancellationToken,
                    this.OperationCancellationSource.Token))
                {
                    asyncOptions = asyncOptions.With(cancellationTokenSource.Token);

                    try
                    {
                        await ExecuteAsyncCore(asyncOptions);
                    }
                    finally
                    {
                        // Cancelling in finally stops both monitors whether the core succeeded,
                        // failed or was cancelled.
                        this.TimeoutCancellationSource.Cancel();
                    }
                }

                // Claims the flag after success; if a monitor claimed it first, the caller gets
                // TimeoutException even though the core completed.
                if (!this.TimeoutFlag.TrySet())
                {
                    throw new TimeoutException();
                }
            }

            /// <summary>
            /// The monitors swallow their own cancellation, so the combined task normally faults
            /// only with the execution's exception.
            /// </summary>
            protected Task ExecuteWithTimeoutsAsync(AsyncOptions asyncOptions)
            {
                return Task.WhenAll(
                    ExecuteAsync(asyncOptions),
                    MonitorSoftTimeoutAsync(asyncOptions),
                    MonitorHardTimeoutAsync(asyncOptions));
            }

            /// <summary>
            /// Cancels both sources before disposing them, so any running execution or monitor is
            /// stopped first.
            /// </summary>
            protected override void OnDisposing()
            {
                using (this.OperationCancellationSource)
                using (this.TimeoutCancellationSource)
                {
                    this.OperationCancellationSource.Cancel();
                    this.TimeoutCancellationSource.Cancel();
                }

                base.OnDisposing();
            }

            protected XClient Client { get; }

            protected abstract TimeSpan HardTimeout { get; }

            protected CancellationTokenSource OperationCancellationSource { get; } = new CancellationTokenSource();

            protected abstract string Name { get; }

            protected abstract TimeSpan SoftTimeout { get; }

            /// <summary>
            /// Cancelled when execution ends or a timeout fires; the monitors link to it so they
            /// stop waiting.
            /// </summary>
            protected CancellationTokenSource TimeoutCancellationSource { get; } = new CancellationTokenSource();

            /// <summary>
            /// Shared by execution and the monitors; whichever sets it first decides between
            /// completion and timeout.
            /// </summary>
            protected InterlockedFlag TimeoutFlag { get; } = new InterlockedFlag();

            private async Task MonitorHardTimeoutAsync(AsyncOptions asyncOptions)
            {
                CancellationTokenSource timeoutCancellationTokenSource = null;

                try
                {
                    // Zero or negative HardTimeout disables the hard limit.
                    if (this.HardTimeout > TimeSpan.Zero)
                    {
                        timeoutCancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(
                            asyncOptions.CancellationToken,
                            this.TimeoutCancellationSource.Token);

                        asyncOptions = asyncOptions.With(timeoutCancellationTokenSource.Token);

                        // Unlike the soft timeout, this fires after a fixed delay regardless of
                        // open queries or reachability.
                        await TaskEx.Delay(this.HardTimeout, asyncOptions.CancellationToken);

                        // Losing the flag means execution or the soft monitor settled first, so
                        // the thrown OCE is caught and ignored.
                        if (!this.TimeoutFlag.TrySet())
                        {
                            throw new OperationCanceledException();
                        }

                        Tracer.For(this).Warning($"{this.Name} hard timeout, cancelling operation.");
                        this.OperationCancellationSource.Cancel();
                        this.TimeoutCancellationSource.Cancel();

                        this.OnTimeout();
                    }
                }
                catch (OperationCanceledException)
                {
                    // OCE here indicates the timeout was alread triggered, so everything is fine here.
                }
                finally
                {
                    if (timeoutCancellationTokenSource != null)
                    {
                        timeoutCancellationTokenSource.Dispose();
                    }
                }
            }

            protected abstract Task ExecuteAsyncCore(AsyncOptions asyncOptions);

            /// <summary>
            /// Called once by whichever monitor claims the timeout, after both sources are
            /// cancelled.
            /// </summary>
            protected virtual void OnTimeout()
            {
            }
        }

        #endregion
    }
}
