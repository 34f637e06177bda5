/*
 * Drains the client's shared write queue into the current stream from a background loop, batching
 * stanzas and reconnecting and retrying when the transport fails. WriteContinuouslyAsync waits on
 * _writeEvent and runs one writing pass per signal. The outer WriteAsync picks the stream under
 * _syncRoot, reconnects when needed, and sorts exceptions into retry or rethrow. The inner
 * WriteAsync waits for a batch to fill or age, writes it, and completes each item's task source.
 * When the loop ends through disposal, a fault or cancellation, it faults or cancels the queued
 * writes and the open queries before rethrowing.
 */
namespace SolteLio.Messaging.Client
{
    using SolteLio.Collections.Generic;
    using SolteLio.Diagnostics;
    using SolteLio.Messaging.Channels;
    using SolteLio.Messaging.Stanzas;
    using SolteLio.Messaging.Streams;
    using SolteLio.Net.Security.Tls;
    using SolteLio.Threading.Tasks;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Net.WebSockets;
    using System.Runtime.ExceptionServices;
    using System.Security.Cryptography;
    using System.Threading;
    using System.Threading.Tasks;

    public sealed partial class XClient : FaultableDisposableObject, IXChannel
    {
        /// <summary>
        /// Runs until cancellation, disposal, a fault or an exception the outer WriteAsync
        /// rethrows, so it only ever ends by throwing.
        /// </summary>
        private async Task WriteContinuouslyAsync(AsyncOptions asyncOptions)
        {
            try
            {
                // Wait until there are stanzas to write to the stream, but not
                // when the client is faulted: in that case, the queued stanzas
                // will be 'faulted' further down below.
                await this._writeEvent;

                while (true)
                {
                    asyncOptions.ThrowIfCancellationRequested();
                    this.ThrowIfDisposed();
                    this.ThrowIfFaulted();

                    // The reset comes before the write pass, so a signal raised while WriteAsync
                    // runs is kept and the next await returns at once instead of missing that
                    // stanza.
                    this._writeEvent.Reset();

                    await this.WriteAsync(asyncOptions);

                    await this._writeEvent;
                }
            }
            catch (ObjectDisposedException ex)
            {
                // Disposal and unexpected errors fault pending work, while cancellation below
                // cancels it instead; this catch is placed before the general one so disposal is
                // handled explicitly.
                this.FaultQueuedWrites(ex);
                this.FaultOpenQueries(ex);

                throw;
            }
            catch (OperationCanceledException)
            {
                this.CancelQueuedWrites();
                this.CancelOpenQueries();

                throw;
            }
            catch (Exception ex)
            {
                this.FaultQueuedWrites(ex);
                this.FaultOpenQueries(ex);

                throw;
            }
        }

        private async Task WriteAsync(AsyncOptions asyncOptions)
        {
            TimePoint lastEnqueuedWrite;
            // The snapshot is taken once per pass and reused across reconnects and retries, so the
            // batch age in the inner WriteAsync is measured from this moment.
            lock (this._syncRoot) lastEnqueuedWrite = this._lastEnqueuedWrite;

            while (true)
            {
                asyncOptions.ThrowIfCancellationRequested();
                this.ThrowIfDisposed();
                this.ThrowIfFaulted();

                IXStream stream;
                // If the client has been stopped, the pass ends quietly and leaves the queue
                // untouched.
                lock (this._syncRoot) if (this._isStarted) stream = this._stream; else break;

                // If the stream is faulted, reastablish the connection and
                // retry the write.
                if (this._credentialsChangedFlag || stream == null || stream.IsFaulted || stream.State != XStreamState.Open)
                {
                    // After reconnecting, continue rereads _stream and rechecks the credentials
                    // flag and stream state before any write is tried.
                    await this.ConnectAsync(asyncOptions);
                    continue;
                }

                try
                {
                    // False means the queue had nothing left to send; true loops to send the next
                    // batch on the same stream.
                    if (!await this.WriteAsync(lastEnqueuedWrite, stream, asyncOptions))
                        break;
                }
                catch (Exception) when (asyncOptions.IsCancellationRequested)
                {
                    // Under cancellation any exception, whatever its type, is turned into an
                    // OperationCanceledException.
                    asyncOptions.ThrowIfCancellationRequested();
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (ObjectDisposedException)
                {
                    // ObjectDisposedException derives from InvalidOperationException, so it must
                    // be caught first; it is retried only when the stream marked itself with
                    // StreamDisposed, otherwise it escapes and faults the queue.
                    if (!stream.Properties.GetValueOrDefault(StreamDisposed))
                        throw;
                }
                catch (ObjectFaultedException)
                {
                    Tracer.For(this).Error("Stream faulted while writing to the stream, retrying.");
                }
                catch (InvalidOperationException)
                {
                    Tracer.For(this).Error("Stream not in the correct state to write, retrying.");
                }
                catch (NotSupportedException)
                {
                    Tracer.For(this).Error("Stream not in the correct state to write, retrying.");
                }
                catch (TimeoutException)
                {
                    Tracer.For(this).Error("Timeout writing to the stream, retrying.");
                }
                catch (XStreamErrorException ex)
                {
                    Tracer.For(this).Error($"Stream error writing to the stream, retrying. ({ex.Message})");
                }
                catch (CryptographicException ex)
                {
                    Tracer.For(this).Error($"Cryptographic error while writing to the server, retrying. ({ex.Message})");
                }
                catch (TlsAlertException ex)
                {
                    Tracer.For(this).Error($"TLS error while writing to the server, retrying. ({ex.Message})");
                }
                catch (EndOfStreamException ex)
                {
                    Tracer.For(this).Error($"End of stream error writing to the stream, retrying. ({ex.Message})");
                }
                catch (IOException ex)
                {
                    Tracer.For(this).Error($"IO error writing to the stream, retrying. ({ex.Message})");
                }
                catch (SocketException ex)
                {
                    Tracer.For(this).Error($"Socket error writing to the stream, retrying. ({ex.Message})");
                }
                catch (WebSocketException ex)
                {
                    Tracer.For(this).Error($"WebSocket error writing to the stream, retrying. ({ex.Message})");
                }
                catch (ApplicationException ex)
                {
                    Tracer.For(this).Error($"Application error writing from the stream, retrying. ({ex.Message})");
                }
                catch (Exception ex)
                {
                    // Exception types not listed above go to the configured handler: if it accepts
                    // one, the write is retried, otherwise the exception is rethrown.
                    if (this.Settings.StreamExceptionHandler.Handle(ex))
                    {
                        Tracer.For(this).With(ex).Error("An error occured while writing to the stream, retrying.");
                    }
                    else
                    {
                        Tracer.For(this).With(ex).Critical("An error occured while writing to the stream.");

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Waits until a batch is due, writes up to MaxStanzasPerWrite queued stanzas to the given
        /// stream, and reports whether anything was written.
        /// </summary>
        [SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "<Pending>")]
        private async Task<bool> WriteAsync(TimePoint firstEnqueuedWrite, IXStream stream, AsyncOptions asyncOptions)
        {
            asyncOptions.ThrowIfCancellationRequested();
            this.ThrowIfDisposed();
            this.ThrowIfFaulted();

            while (true)
            {
                TimePoint lastEnqueuedWrite, lastWrite;
                int pendingWrites;

                lock (this._syncRoot)
                    (lastEnqueuedWrite, pendingWrites, lastWrite) =
                        (this._lastEnqueuedWrite,
                         this._writeQueue.Count,
                         this._lastWrite);

                var age = TimePoint.Now - firstEnqueuedWrite;
                var delay = TimePoint.Now - lastEnqueuedWrite;
                var timeout = TimePoint.Now - lastWrite;

                // A batch is due when the queue is empty or full enough, the oldest wait reached
                // MaxTimeBeforeWrite, the queue has been quiet for MinTimeBeforeWrite, or nothing
                // was enqueued since the snapshot and the last real write is that old. For
                // example, with a minimum of 50 ms and the latest enqueue 20 ms ago, none of these
                // hold unless the count or age limit is hit.
                if (pendingWrites == 0 ||
                    pendingWrites >= this.Settings.MaxStanzasPerWrite ||
                    age >= this.Settings.MaxTimeBeforeWrite ||
                    delay >= this.Settings.MinTimeBeforeWrite ||
                    (firstEnqueuedWrite == lastEnqueuedWrite && timeout >= this.Settings.MinTimeBeforeWrite))
                {
                    break;
                }
                else
                {
                    // Continuing that example: (50 − 20) + 10 = 40 ms, so the next check finds a
                    // delay of about 60 ms and writes; the extra 10 ms keeps the recheck from
                    // landing just short of the minimum.
                    var firstDelay = (this.Settings.MinTimeBeforeWrite - delay) + TimeSpan.FromMilliseconds(10);

                    // When the latest enqueue is only moments old, 50 − 0 + 10 = 60 ms would
                    // exceed the minimum, so the wait is capped at 50 ms.
                    firstDelay = Compare.Min(firstDelay, this.Settings.MinTimeBeforeWrite);

                    // Wait until a delay has expired that is based on the timestamp
                    // of the most recently queued stanza.
                    await TaskEx.Delay(firstDelay, asyncOptions.CancellationToken);
                }
            }

            WriteItem[] cancelledItems;
            WriteItem[] items;

            lock (this._syncRoot)
            {
                // Items whose callers have already cancelled are dropped before the batch is
                // taken. Items are taken in queue order and flagged IsWriting, but stay in the
                // queue until the write succeeds.
                cancelledItems = this._writeQueue.Where(x => x.AsyncOptions.IsCancellationRequested).ToArray();
                this._writeQueue.RemoveRange(cancelledItems);
                items = this._writeQueue.Take(this.Settings.MaxStanzasPerWrite).ToArray();
                items.ForEach(x => x.IsWriting = true);
            }

            foreach (var item in cancelledItems)
            {
                // Completion happens outside the lock, so a continuation that runs inline does not
                // execute while _syncRoot is held.
                item.TaskCompletionSource?.SetCanceled();
            }

            // An empty batch returns false, which ends the outer pass until _writeEvent is
            // signalled again.
            if (items.Length == 0)
                return false;

            try
            {
                using (var writeOperation = new WriteOperation(items.Select(x => x.Stanza), stream, this))
                {
                    await writeOperation.WriteAsync(asyncOptions);
                }

                Tracer.For(this).Verbose($"Wrote {items.Length} stanzas.");

                lock (this._syncRoot)
                {
                    // _lastWrite feeds the timeout test for the next batch, and the items are
                    // removed only now that the stream accepted them.
                    this._lastWrite = TimePoint.Now;
                    items.ForEach(x => x.IsWriting = false);
                    this._writeQueue.RemoveRange(items);
                }

                foreach (var item in items)
                {
                    item.TaskCompletionSource?.SetResult();
                }

                return true;
            }
            catch (Exception)
            {
                // If the stream recorded an abort error, the batch is dropped and each caller gets
                // an XStanzaErrorException. Otherwise the items stay queued with IsWriting
                // cleared, and the rethrow lets the outer retry loop send them again.
                if (stream.Properties.GetValueOrDefault(AbortError) is {} error)
                {
                    lock (this._syncRoot)
                    {
                        items.ForEach(x => x.IsWriting = false);
                        this._writeQueue.RemoveRange(items);
                    }

                    foreach (var item in items)
                    {
                        item.TaskCompletionSource?.SetException(new XStanzaErrorException(error));
                    }
                }
                else
                {
                    lock (this._syncRoot) items.ForEach(x => x.IsWriting = false);
                }

                throw;
            }
        }
    }
}
