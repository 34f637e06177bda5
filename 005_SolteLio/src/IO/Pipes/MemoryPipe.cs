/*
 * Gives two in-process Stream endpoints that pass bytes to each other through two one-way
 * in-memory buffers, one per direction. Each OneWayMemoryPipe guards a MemoryStream with a lock
 * and uses two async reset events to make readers wait for data and writers wait for room. Each
 * MemoryPipeStream reads from one pipe and writes to the other, so bytes written to Stream1 are
 * read from Stream2 and the other way round. Close and disposal set a closed flag and wake all
 * waiters, which then finish with end of stream or an IOException.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.IO.Pipes
{
    /// <summary>
    /// Implements a two-way pipe for inter-task communication.
    /// </summary>
    public sealed class MemoryPipe :
        DisposableObject
    {
        // 65535 is the maximum number of bytes that can be stored in ushort. It has been chosen to use as the default 
        // buffer size to reduce memory consumption when a MemoryPipe is created.
        private const long DefaultBlockThreshold = 65535;

        private readonly OneWayMemoryPipe _pipe1;
        private readonly OneWayMemoryPipe _pipe2;
        private readonly Stream _stream1;
        private readonly Stream _stream2;

        public MemoryPipe()
            : this(DefaultBlockThreshold)
        {
        }

        public MemoryPipe(
            [GreaterThanOrEqualTo(0)]
            long blockThreshold)
        {
            _pipe1 = new OneWayMemoryPipe(blockThreshold);
            _pipe2 = new OneWayMemoryPipe(blockThreshold);
            // The pipes are crossed: Stream1 reads _pipe1 and writes _pipe2, while Stream2 reads
            // _pipe2 and writes _pipe1, so each stream receives what the other wrote.
            _stream1 = new MemoryPipeStream(_pipe1, _pipe2);
            _stream2 = new MemoryPipeStream(_pipe2, _pipe1);
        }

        protected override void OnDisposing()
        {
            // Stacked using blocks dispose in reverse order: _stream2 and _stream1 first, which
            // close both pipes, then _pipe2 and _pipe1.
            using (_pipe1)
            using (_pipe2)
            using (_stream1)
            using (_stream2)
            {
            }

            base.OnDisposing();
        }

        public Stream Stream1
        {
            get { return _stream1; }
        }

        public Stream Stream2
        {
            get { return _stream2; }
        }

        public void Close()
        {
            // Closing does not dispose, so bytes already buffered can still be read; after that,
            // reads return 0.
            _pipe1.Close();
            _pipe2.Close();
        }

        public Task DrainAsync(CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Completes when both directions have no bytes left to read, and faults with
            // IOException if either pipe is closed while bytes remain.
            return Task.WhenAll(_pipe1.DrainAsync(cancellationToken), _pipe2.DrainAsync(cancellationToken));
        }

        private class MemoryPipeStream :
            Stream
        {
            private readonly Disposable _disposable = new Disposable();
            private readonly OneWayMemoryPipe _inputPipe;
            private readonly OneWayMemoryPipe _outputPipe;

            public MemoryPipeStream(OneWayMemoryPipe inputPipe, OneWayMemoryPipe outputPipe)
            {
                _inputPipe = inputPipe;
                _outputPipe = outputPipe;
            }

            protected override void Dispose(bool disposing)
            {
                // The guard lets the close run once, even if Dispose is called again.
                if (disposing && _disposable.Guard())
                {
                    using (_disposable)
                    {
                        // Disposing one stream closes both directions, so waiting reads and writes
                        // on the peer stream wake up and see the closed flag.
                        _inputPipe.Close();
                        _outputPipe.Close();
                    }
                }

                base.Dispose(disposing);
            }

            public override bool CanRead
            {
                get { return true; }
            }

            public override bool CanSeek
            {
                get { return false; }
            }

            public override bool CanWrite
            {
                get { return true; }
            }

            public override long Length
            {
                get { throw new NotSupportedException(); }
            }

            public override long Position
            {
                get { throw new NotSupportedException(); }
                set { throw new NotSupportedException(); }
            }

            public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback,
                object state)
            {
                // The base three-argument ReadAsync forwards to the overridden ReadAsync with
                // CancellationToken.None; the returned task is the IAsyncResult handed back to the
                // caller.
                var task = ReadAsync(buffer, offset, count)
                    .WithState(state);

                if (callback != null)
                {
                    // The callback runs on the default scheduler after the task finishes, whether
                    // it succeeded, faulted or was cancelled.
                    task.ContinueWith(x => callback(x), TaskScheduler.Default);
                }

                return task;
            }

            public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback,
                object state)
            {
                var task = WriteAsync(buffer, offset, count)
                    .WithState(state);

                if (callback != null)
                {
                    task.ContinueWith(x => callback(x), TaskScheduler.Default);
                }

                return task;
            }

            public override int EndRead(IAsyncResult asyncResult)
            {
                // The cast works only for the object returned by BeginRead; waiting rethrows the
                // first exception of a faulted task.
                var task = (Task<int>) asyncResult;
                task.Wait(TaskWaitOptions.ThrowFirstException);

                return task.Result;
            }

            public override void EndWrite(IAsyncResult asyncResult)
            {
                var task = (Task) asyncResult;
                task.Wait(TaskWaitOptions.ThrowFirstException);
            }

            public override void Flush()
            {
                // Flushing has nothing to do, because Write puts bytes straight into the output
                // pipe where the peer can read them.
                FlushAsync(CancellationToken.None).Wait(TaskWaitOptions.ThrowFirstException);
            }

            public override Task FlushAsync(CancellationToken cancellationToken)
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    // The only way FlushAsync fails is a token that is already cancelled.
                    return Task.FromCanceled(cancellationToken);
                }

                return Task.CompletedTask;
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                // Arguments are checked before disposal, so a bad range throws even on a disposed
                // stream.
                Validate.Argument.IsWithinBuffer(
                    "buffer", buffer, "offset", offset, "count", count);

                ThrowIfDisposed();

                // Blocks until at least one byte is available or the pipe is closed; returns 0
                // only at end of stream.
                return _inputPipe.Read(buffer, offset, count);
            }

            public override Task<int> ReadAsync(byte[] buffer, int offset, int count,
                CancellationToken cancellationToken)
            {
                Validate.Argument.IsWithinBuffer(
                    "buffer", buffer, "offset", offset, "count", count);

                ThrowIfDisposed();

                return _inputPipe.ReadAsync(buffer, offset, count, cancellationToken);
            }

            public override long Seek(long offset, SeekOrigin origin)
            {
                throw new NotSupportedException();
            }

            public override void SetLength(long value)
            {
                throw new NotSupportedException();
            }

            private void ThrowIfDisposed()
            {
                _disposable.ThrowIfDisposed(this);
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                Validate.Argument.IsWithinBuffer(
                    "buffer", buffer, "offset", offset, "count", count);

                ThrowIfDisposed();

                // Blocks while the output pipe is over its threshold, until the reader frees room
                // or the pipe is closed.
                _outputPipe.Write(buffer, offset, count);
            }

            public override Task WriteAsync(byte[] buffer, int offset, int count,
                CancellationToken cancellationToken)
            {
                Validate.Argument.IsWithinBuffer(
                    "buffer", buffer, "offset", offset, "count", count);

                ThrowIfDisposed();

                return _outputPipe.WriteAsync(buffer, offset, count, cancellationToken);
            }
        }

        private class OneWayMemoryPipe :
            DisposableObject
        {
            /// <summary>
            /// Once the buffer is longer than this many bytes, further writes wait. With a
            /// threshold of 0, a write is accepted only when the buffer is empty.
            /// </summary>
            private readonly long _blockThreshold;
            private readonly InterlockedFlag _closed = new InterlockedFlag();
            /// <summary>
            /// Set by writers after appending and by Close; readers wait on it when no bytes are
            /// available.
            /// </summary>
            private readonly AsyncManualResetEvent _inputEvent = new AsyncManualResetEvent(false);
            private readonly MemoryStream _memoryStream = new MemoryStream();
            /// <summary>
            /// Set by readers after consuming and by Close; writers and DrainAsync wait on it for
            /// room.
            /// </summary>
            private readonly AsyncManualResetEvent _outputEvent = new AsyncManualResetEvent(false);
            private readonly object _syncRoot = new object();

            public OneWayMemoryPipe(long blockThreshold)
            {
                _blockThreshold = blockThreshold;
            }

            protected override void OnDisposing()
            {
                using (_memoryStream)
                using (_outputEvent)
                using (_inputEvent)
                {
                }

                base.OnDisposing();
            }

            public void Close()
            {
                // The flag is set before the events, so every loop woken by them already sees the
                // pipe as closed.
                _closed.Set();
                _inputEvent.Set();
                _outputEvent.Set();
            }

            public async Task DrainAsync(CancellationToken cancellationToken)
            {
                cancellationToken.ThrowIfCancellationRequested();

                while (true)
                {
                    lock (_syncRoot.CheckLock())
                    {
                        // Returns as soon as Remaining() reports 0, even if the pipe is closed.
                        if (_memoryStream.Remaining() == 0)
                        {
                            return;
                        }
                    }

                    if ((bool) _closed)
                    {
                        // Closed with bytes still unread, so the drain cannot finish.
                        throw new IOException();
                    }

                    // Wakes when a reader consumes bytes or the pipe closes, then checks again.
                    await _outputEvent.WaitAsync(cancellationToken).ConfigureAwait(false);
                }
            }

            public int Read(byte[] buffer, int offset, int count)
            {
                Task<int> task = ReadAsync(buffer, offset, count, CancellationToken.None);
                task.Wait(TaskWaitOptions.ThrowFirstException);

                return task.Result;
            }

            public async Task<int> ReadAsync(byte[] buffer, int offset, int count,
                CancellationToken cancellationToken)
            {
                while (true)
                {
                    // Reset happens before the read attempt, so a write that lands after the empty
                    // read sets the event again and the await below does not miss it.
                    _inputEvent.Reset();

                    int read;
                    lock (_syncRoot.CheckLock())
                    {
                        // Returns up to count bytes from the current position, and 0 when every
                        // byte written has already been read.
                        read = _memoryStream.Read(buffer, offset, count);
                    }

                    if (read > 0)
                    {
                        // Wakes writers waiting for room and DrainAsync.
                        _outputEvent.Set();
                        return read;
                    }

                    if ((bool) _closed)
                    {
                        // Returning 0 marks end of stream only after all buffered bytes are gone,
                        // because the read above is tried first.
                        return 0;
                    }

                    await _inputEvent.WaitAsync(cancellationToken).ConfigureAwait(false);
                }
            }

            public void Write(byte[] buffer, int offset, int count)
            {
                WriteAsync(buffer, offset, count, CancellationToken.None).Wait(TaskWaitOptions.ThrowFirstException);
            }

            public async Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
            {
                while (true)
                {
                    // Reset before checking for room so a read that frees space after the lock
                    // sets the event again and the wait cannot stall.
                    _outputEvent.Reset();

                    bool success = false;

                    lock (_syncRoot.CheckLock())
                    {
                        if (_memoryStream.Position > 0 && _memoryStream.Length > _blockThreshold)
                        {
                            // Runs only when some bytes have been read and the buffer is over the
                            // threshold, so it is skipped when nothing has been consumed.
                            _memoryStream.MoveRemainingBuffer(0);
                        }

                        // The whole block is appended when the length is at or under the
                        // threshold, whatever its size, so one write can push past it. With
                        // threshold 65535 and length 60000, a 10000-byte write is accepted and
                        // makes the length 70000; the next write then waits.
                        if (_memoryStream.Length <= _blockThreshold)
                        {
                            _memoryStream.Append(buffer, offset, count, true);
                            success = true;
                        }
                    }

                    if (success)
                    {
                        _inputEvent.Set();
                        return;
                    }

                    if ((bool) _closed)
                    {
                        // Checked only when the data did not fit; a closed pipe then fails the
                        // write instead of waiting for room that will not come.
                        throw new IOException();
                    }

                    await _outputEvent.WaitAsync(cancellationToken).ConfigureAwait(false);
                }
            }
        }
    }
}
