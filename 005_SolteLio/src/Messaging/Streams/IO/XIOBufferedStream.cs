/*
 * Holds written bytes in memory and passes them to a wrapped stream only when flushed or before a
 * read, so a read never waits on data still held back. Writes append to a MemoryStream under a
 * monitor lock. Flushes copy and clear that buffer under the same lock, then write the copy to the
 * inner stream while holding a one-slot semaphore, so two flushes cannot write to the inner stream
 * at once. Concurrent FlushAsync callers share one flush task and use a generation counter to know
 * when their bytes have gone out. Seeking, Length and Position are unsupported.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.IO;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Streams.IO
{
    public class XIOBufferedStream : Stream
    {
        private readonly MemoryStream _bufferStream;
        private readonly Disposable _disposable;
        /// <summary>
        /// Counts async flushes that have started; FlushAsync compares it before and after awaiting
        /// to tell whether the flush it awaited began after it was called.
        /// </summary>
        private readonly InterlockedInt64 _flushGeneration;
        private readonly InterlockedTask _flushTask;
        /// <summary>
        /// A semaphore rather than a lock, because the async flush path must keep it held across
        /// awaits.
        /// </summary>
        private readonly SemaphoreSlim _innerWriteLock;
        private readonly Stream _innerStream;
        private readonly bool _leaveOpen;
        /// <summary>
        /// Guards only _bufferStream; the async flush drops it before doing any inner stream I/O.
        /// </summary>
        private readonly object _syncRoot;

        public XIOBufferedStream(Stream innerStream)
            : this(innerStream, false)
        {
        }

        public XIOBufferedStream([CanRead][CanWrite] Stream innerStream, bool leaveOpen)
        {
            _bufferStream = new MemoryStream();
            _disposable = new Disposable();
            _flushGeneration = new InterlockedInt64();
            _flushTask = new InterlockedTask();
            _innerWriteLock = new SemaphoreSlim(1, 1);
            _syncRoot = new object();

            _innerStream = innerStream;
            _leaveOpen = leaveOpen;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _disposable.Guard())
            {
                using (_disposable)
                using (_bufferStream)
                using (_leaveOpen ? null : _innerStream) { }
            }

            base.Dispose(disposing);
        }

        public override bool CanRead => _innerStream.CanRead;

        public override bool CanSeek => false;

        public override bool CanWrite => _innerStream.CanWrite;

        public override long Length => throw new NotSupportedException();

        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        /// <summary>
        /// Maps the Begin/End pattern onto ReadAsync: the task carries the caller's state and
        /// serves as the IAsyncResult, and the callback runs as a continuation on the default
        /// scheduler.
        /// </summary>
        public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback? callback, object state)
        {
            var readTask = ReadAsync(buffer, offset, count).WithState(state);
            if (callback != null)
                readTask.ContinueWith(x => callback(x), TaskScheduler.Default);

            return readTask;
        }

        public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback? callback, object state)
        {
            var writeTask = WriteAsync(buffer, offset, count).WithState(state);
            if (callback != null)
                writeTask.ContinueWith(x => callback(x), TaskScheduler.Default);

            return writeTask;
        }

        public override int EndRead(IAsyncResult asyncResult)
        {
            // The cast only succeeds for the result of BeginRead; any other IAsyncResult throws
            // InvalidCastException.
            var readTask = (Task<int>)asyncResult;
            readTask.Wait(TaskWaitOptions.ThrowFirstException);
            return readTask.Result;
        }

        public override void EndWrite(IAsyncResult asyncResult)
        {
            var writeTask = (Task)asyncResult;
            writeTask.Wait(TaskWaitOptions.ThrowFirstException);
        }

        public override void Flush()
        {
            _innerWriteLock.Wait();
            try
            {
                lock (_syncRoot.CheckLock())
                {
                    if (_bufferStream.Length > 0)
                    {
                        // The copy is taken before SetLength(0), so bytes written later land in a
                        // fresh buffer; here the inner write also stays inside the lock, so
                        // writers block until it finishes.
                        var buffer = _bufferStream.CloneBuffer(0, (int)_bufferStream.Length);
                        _bufferStream.SetLength(0);

                        _innerStream.Write(buffer, 0, buffer.Length);
                        _innerStream.Flush();
                    }
                }
            }
            finally
            {
                _innerWriteLock.Release();
            }
        }

        public override async Task FlushAsync(CancellationToken cancellationToken)
        {
            // Example: the counter reads 5 because an earlier flush is still running. Awaiting
            // that flush leaves it at 5, so the loop runs again. A new FlushAsyncCore raises it to
            // 6 and copies the buffer, so any bytes written before this call are included.
            var flushGeneration = (long)_flushGeneration;

            do
            {
                await _flushTask.GetOrSet(() => FlushAsyncCore(cancellationToken), true, true, true);
            }
            while (flushGeneration == (long)_flushGeneration);
        }

        private async Task FlushAsyncCore(CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Incremented before the buffer is copied, so a caller that sees the new value knows
            // this flush's copy comes after its own writes.
            _flushGeneration.Increment();

            await _innerWriteLock.WaitAsync();
            try
            {
                byte[] buffer = null;
                lock (_syncRoot.CheckLock())
                {
                    if (_bufferStream.Length > 0)
                    {
                        buffer = _bufferStream.CloneBuffer(0, (int)_bufferStream.Length);
                        _bufferStream.SetLength(0);
                    }
                }

                // Null means the buffer was empty: nothing is written and the inner stream is not
                // flushed.
                if (buffer != null)
                {
                    await _innerStream.WriteAsync(buffer, 0, buffer.Length);
                    await _innerStream.FlushAsync();
                }
            }
            finally
            {
                _innerWriteLock.Release();
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            Validate.Argument.IsWithinBuffer(nameof(buffer), buffer, nameof(offset), offset, nameof(count), count);

            // Sends pending writes first, so the inner stream has them before this call blocks on
            // reading.
            Flush();

            return _innerStream.Read(buffer, offset, count);
        }

        public override async Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            Validate.Argument.IsWithinBuffer(nameof(buffer), buffer, nameof(offset), offset, nameof(count), count);

            cancellationToken.ThrowIfCancellationRequested();

            await FlushAsync(cancellationToken);

            var readLength = await _innerStream.ReadAsync(buffer, offset, count, cancellationToken);
            return readLength;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            Validate.Argument.IsWithinBuffer(nameof(buffer), buffer, nameof(offset), offset, nameof(count), count);

            // Only appends to memory; nothing reaches the inner stream until Flush, FlushAsync or
            // a read.
            lock (_syncRoot.CheckLock())
                _bufferStream.Write(buffer, offset, count);
        }

        public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            Validate.Argument.IsWithinBuffer(nameof(buffer), buffer, nameof(offset), offset, nameof(count), count);

            // Reports cancellation through the returned task instead of throwing, and appends
            // nothing.
            if (cancellationToken.IsCancellationRequested)
                return Task.FromCanceled(cancellationToken);

            lock (_syncRoot.CheckLock())
                _bufferStream.Write(buffer, offset, count);

            // Completes synchronously because only memory is touched.
            return Task.CompletedTask;
        }
    }
}
