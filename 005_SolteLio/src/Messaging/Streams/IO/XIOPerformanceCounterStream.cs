/*
 * Forwards every read, write and flush to an inner stream while adding the byte counts to four
 * counters, taken once from the provider when the wrapper is built: a running total and a
 * per-second rate, each for reads and for writes. Reads are counted by the number of bytes the
 * inner stream actually returned, and writes by the requested count once the inner write has
 * finished. The wrapper never seeks, and it disposes the inner stream unless asked to leave it
 * open.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Messaging.Diagnostics;

namespace SolteLio.Messaging.Streams.IO
{
    /// <summary>
    /// Passes reads and writes to the inner stream and counts the bytes in the stream performance
    /// counters of the provider.
    /// </summary>
    internal class XIOPerformanceCounterStream : Stream
    {
        private readonly IXPerformanceCounter _bytesRead;
        private readonly IXPerformanceCounter _bytesReadPerSecond;
        private readonly IXPerformanceCounter _bytesWritten;
        private readonly IXPerformanceCounter _bytesWrittenPerSecond;
        private readonly Stream _innerStream;
        /// <summary>
        /// When true, disposing this wrapper leaves the inner stream open for its owner.
        /// </summary>
        private readonly bool _leaveOpen;

        public XIOPerformanceCounterStream(Stream innerStream, XPerformanceCounterProvider provider, bool leaveOpen)
        {
            _innerStream = innerStream;
            _leaveOpen = leaveOpen;
            // All four counters share one category and differ only by counter name.
            _bytesRead = provider.GetOrCreate(XStreamPerformanceCounters.CategoryName, XStreamPerformanceCounters.NumberOfBytesReadCounterName);
            _bytesReadPerSecond = provider.GetOrCreate(XStreamPerformanceCounters.CategoryName, XStreamPerformanceCounters.NumberOfBytesReadPerSecondCounterName);
            _bytesWritten = provider.GetOrCreate(XStreamPerformanceCounters.CategoryName, XStreamPerformanceCounters.NumberOfBytesWrittenCounterName);
            _bytesWrittenPerSecond = provider.GetOrCreate(XStreamPerformanceCounters.CategoryName, XStreamPerformanceCounters.NumberOfBytesWrittenPerSecondCounterName);
        }

        public override bool CanRead => _innerStream.CanRead;

        /// <summary>
        /// Reported as false whatever the inner stream supports, so Length, Position, Seek and
        /// SetLength all throw.
        /// </summary>
        public override bool CanSeek => false;

        public override bool CanWrite => _innerStream.CanWrite;

        public override long Length => throw new NotSupportedException();

        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public override void Flush() => _innerStream.Flush();

        public override Task FlushAsync(CancellationToken cancellationToken) => _innerStream.FlushAsync(cancellationToken);

        /// <summary>
        /// Counts what Read returned rather than the requested count: asking for 4096 bytes and
        /// getting 100 adds 100, and a read of 0 at the end of the stream adds nothing.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count) => CountRead(_innerStream.Read(buffer, offset, count));

        public override async Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
            => CountRead(await _innerStream.ReadAsync(buffer, offset, count, cancellationToken));

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();

        public override void Write(byte[] buffer, int offset, int count)
        {
            _innerStream.Write(buffer, offset, count);
            // Counted only after the inner write returns, so a write that throws adds nothing.
            CountWritten(count);
        }

        public override async Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            await _innerStream.WriteAsync(buffer, offset, count, cancellationToken);
            CountWritten(count);
        }

        protected override void Dispose(bool disposing)
        {
            // The inner stream is closed only on an explicit dispose and only when it is not left
            // open.
            if (disposing && !_leaveOpen)
                _innerStream.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns its argument so it can wrap the inner read call directly.
        /// </summary>
        private int CountRead(int count)
        {
            _bytesRead.IncrementBy(count);
            _bytesReadPerSecond.IncrementBy(count);
            return count;
        }

        private void CountWritten(int count)
        {
            _bytesWritten.IncrementBy(count);
            _bytesWrittenPerSecond.IncrementBy(count);
        }
    }
}
