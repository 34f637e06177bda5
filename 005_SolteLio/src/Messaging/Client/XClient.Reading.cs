/*
 * Runs the client's background read loop and its outgoing send path. ReadContinuouslyAsync waits
 * on _readEvent and then reads one stanza per pass through ReadAsync. ReadAsync reconnects
 * whenever the current stream is missing, faulted, not Open or the credentials have changed. It
 * retries after recoverable read errors. SendAsync queues a WriteItem and waits on its completion
 * source. If the read loop ends with an error, every queued write and open query is faulted or
 * cancelled, so callers waiting in SendAsync are released.
 */
#pragma warning disable 1591

namespace SolteLio.Messaging.Client
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Net.WebSockets;
    using System.Security.Cryptography;
    using System.Reactive.Disposables;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using System.Threading;
    using System.Runtime.ExceptionServices;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;
    using SolteLio.Diagnostics;
    using SolteLio.Messaging.Channels;
    using SolteLio.Messaging.Stanzas;
    using SolteLio.Messaging.Streams;
    using SolteLio.Net.Security.Tls;
    using SolteLio.Threading;
    using SolteLio.Threading.Tasks;


    public sealed partial class XClient : FaultableDisposableObject, IXChannel
    {
        #region Tasks

        /// <summary>
        /// Runs until an exception ends it. Every exit path is an exception, because the loop has
        /// no break or return.
        /// </summary>
        async Task ReadContinuouslyAsync(AsyncOptions asyncOptions)
        {
            try
            {
                // The first read waits until a write or a connection attempt signals the event, so
                // no read happens before the client has been used.
                await this._readEvent; // PERF: Wait for a write or connection attempt.

                while (true)
                {
                    asyncOptions.ThrowIfCancellationRequested(); // POST

                    this.ThrowIfDisposed(); // POST
                    this.ThrowIfFaulted(); // POST

                    // Reads one stanza, reconnecting first if needed. It returns early without
                    // reading when the client is not started.
                    await this.ReadAsync(asyncOptions);

                    await this._readEvent; // PERF: Wait for a write or connection attempt.
                }
            }
            catch (ObjectDisposedException ode)
            {
                // We've had a fault. Make sure we fault all open queries and writes.
                this.FaultQueuedWrites(ode);
                // Pending writes and queries are faulted before the rethrow, so no caller stays
                // waiting on a loop that has stopped.
                this.FaultOpenQueries(ode);
                throw;
            }
            catch (OperationCanceledException)
            {
                // Make sure we cancel all open queries and writes.
                this.CancelQueuedWrites();
                // Cancellation is passed on as cancellation, not as a fault, so waiting callers
                // see a cancelled task.
                this.CancelOpenQueries();
                throw;
            }
            catch (Exception exception)
            {
                // We've had a fault. Make sure we fault all open queries and writes.
                this.FaultQueuedWrites(exception);
                this.FaultOpenQueries(exception);
                throw;
            }
        }

        #endregion

                #region Messages

        /// <summary>
        /// Reads the next stanza from the current stream asynchronously, connecting first when needed and retrying on recoverable errors.
        /// </summary>
        /// <param name="asyncOptions">Optional.</param>
        async Task ReadAsync(AsyncOptions asyncOptions)
        {
            // Each pass either reads one stanza and returns, connects and tries again, or handles
            // an error and tries again. Only cancellation, disposal, a fault, a not-started client
            // or an unhandled error ends it without a read.
            while (true)
            {
                IXStream stream;

                asyncOptions.ThrowIfCancellationRequested();

                this.ThrowIfDisposed();

                this.ThrowIfFaulted();

                // _isStarted and _stream are read together under the lock so the rest of the pass
                // works on one consistent stream snapshot. The stream is then used outside the
                // lock.
                lock (this._syncRoot.CheckLock())
                {
                    if (!this._isStarted)
                        return;
                    stream = this._stream;
                }

                // Any one of these conditions forces a reconnect first. For example, a stream left
                // in a non-Open state by an earlier error is replaced here before the next read.
                if (this._credentialsChangedFlag || stream == null || stream.IsFaulted || stream.State != XStreamState.Open)
                {
                    await this.ConnectAsync(asyncOptions);
                    // After connecting, the checks run again from the top instead of reading
                    // straight away, so a stream that is still not usable causes another connect.
                    continue;
                }

                try
                {
                    // A successful read ends the method. Callers such as ReadContinuouslyAsync
                    // call it again for each stanza.
                    await this.ReadAsync(stream, asyncOptions);
                    return;
                }

                catch when (asyncOptions.IsCancellationRequested)
                {
                    // This filter comes first, so any exception raised after cancellation was
                    // requested is turned into OperationCanceledException here instead of being
                    // logged and retried.
                    asyncOptions.ThrowIfCancellationRequested();
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (ObjectDisposedException)
                {
                    // A disposed stream is retried only when the stream itself is marked with the
                    // StreamDisposed property. Any other ObjectDisposedException, such as one from
                    // the client, is rethrown. This catch must stay ahead of the
                    // InvalidOperationException catch because it derives from that type.
                    if (!stream.Properties.GetValueOrDefault<bool>(StreamDisposed))
                        throw;
                    // Retry
                }
                catch (ObjectFaultedException)
                {
                    // After a logged error the loop starts again. The next pass reconnects if the
                    // stream is now faulted or no longer Open.
                    Tracer.For(this).Error("Stream faulted while reading from the stream, retrying.");
                    // Retry
                }
                catch (InvalidOperationException)
                {
                    Tracer.For(this).Error("Stream not in the correct state to read, retrying.");
                    // Retry
                }
                catch (NotSupportedException)
                {
                    Tracer.For(this).Error("Stream not in the correct state to read, retrying.");
                    // Retry
                }
                catch (TimeoutException)
                {
                    Tracer.For(this).Error("Timeout reading from the stream, retrying.");
                    // Retry
                }
                catch (XStreamErrorException xStreamErrorException)
                {
                    Tracer.For(this).Error($"Stream error reading from the stream, retrying. ({xStreamErrorException.Message})");
                    // Retry
                }
                catch (CryptographicException cryptographicException)
                {
                    Tracer.For(this).Error($"Cryptographic error while reading from the server, retrying. ({cryptographicException.Message})");
                    // Retry
                }
                catch (TlsAlertException tlsAlertException)
                {
                    Tracer.For(this).Error($"TLS error while reading from the server, retrying. ({tlsAlertException.Message})");
                    // Retry
                }
                catch (EndOfStreamException endOfStreamException)
                {
                    // EndOfStreamException derives from IOException, so it must be caught before
                    // the IOException handler to get its own message.
                    Tracer.For(this).Error($"End of stream error reading from the stream, retrying. ({endOfStreamException.Message})");
                    // Retry
                }
                catch (IOException ioException)
                {
                    Tracer.For(this).Error($"IO error reading from the stream, retrying. ({ioException.Message})");
                    // Retry
                }
                catch (SocketException socketException)
                {
                    Tracer.For(this).Error($"Socket error reading from the stream, retrying. ({socketException.Message})");
                    // Retry
                }
                catch (WebSocketException webSocketException)
                {
                    Tracer.For(this).Error($"WebSocket error reading from the stream, retrying. ({webSocketException.Message})");
                    // Retry
                }
                catch (ApplicationException applicationException)
                {
                    Tracer.For(this).Error($"Application error reading from the stream, retrying. ({applicationException.Message})");
                    // Retry
                }
                catch (Exception exception)
                {
                    // The configured handler decides whether an unknown exception is retried
                    // (returns true) or ends the read (returns false, logged as critical and
                    // rethrown).
                    if (this.Settings.StreamExceptionHandler.Handle(exception))
                        Tracer.For(this).With(exception).Error("An error occured while reading from the stream, retrying.");
                    else
                    {
                        Tracer.For(this).With(exception).Critical("An error occured while reading from the stream.");
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Sends the specified stanza to the service asynchronously.
        /// </summary>
        /// <param name="stanza">The XML stanza to send.</param>
        /// <param name="asyncOptions">.</param>
        public async Task SendAsync([WxAssertParameter] XStanza stanza, [WxAssertParameter] AsyncOptions asyncOptions)
        {
            this.ThrowIfDisposed();

            this.ThrowIfFaulted();

            // A stanza with no language gets the client's preferred culture, but only when that
            // differs from the settings default. The stanza is unsealed first so it can be
            // changed.
            if (stanza.Language == null && this.PreferredLanguageCulture.Name != this.Settings.PreferredLanguageCulture.Name)
            {
                stanza = stanza.AsUnsealed();
                stanza.Language = this._preferredLanguageCulture.Name;
            }

            // The completion source is how the writer reports back. SendAsync finishes only when
            // the writer completes, faults or cancels it.
            var writeItem = new WriteItem { Stanza = stanza, AsyncOptions = asyncOptions, TaskCompletionSource = new TaskCompletionSource() };

            // The item is queued before cancellation is registered, so a cancel always targets an
            // item that is already in the queue.
            this.Enqueue(writeItem);

            // Cancelling the token cancels the pending write's task. The registration is removed
            // once the wait ends.
            using (asyncOptions.CancellationToken.RegisterSafe(() => writeItem.TaskCompletionSource.TrySetCanceled()))
            await this.Disposable.WaitAsync(this, writeItem.TaskCompletionSource);
        }

        #endregion
    }
}
