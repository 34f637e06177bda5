using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using PostSharp.Patterns.Contracts;

namespace SolteLio.IO
{
    /// <summary>
    /// Owns the inner stream and, once disposed, refuses every operation with an
    /// <see cref="ObjectDisposedException"/>, whatever the inner stream would do.
    /// </summary>
    public class ThrowIfDisposedStream : Stream
    {
        private readonly Stream _inner;
        private volatile bool _isDisposed;

        public ThrowIfDisposedStream([NotNull] Stream inner) => _inner = inner;

        /// <summary>
        /// The Can* properties report false after disposal instead of throwing, so callers that
        /// probe a stream before using it see a closed stream rather than an exception.
        /// </summary>
        public override bool CanRead => !_isDisposed && _inner.CanRead;
        public override bool CanSeek => !_isDisposed && _inner.CanSeek;
        public override bool CanWrite => !_isDisposed && _inner.CanWrite;
        public override long Length => Inner.Length;

        public override long Position
        {
            get => Inner.Position;
            set => Inner.Position = value;
        }

        /// <summary>
        /// Every forwarding member except the Can* properties goes through this getter, so a
        /// disposed wrapper throws ObjectDisposedException before the inner stream is touched.
        /// </summary>
        private Stream Inner
        {
            get
            {
                if (_isDisposed)
                    throw new ObjectDisposedException(GetType().FullName);
                return _inner;
            }
        }

        public override void Flush() => Inner.Flush();
        public override Task FlushAsync(CancellationToken cancellationToken) => Inner.FlushAsync(cancellationToken);
        public override int Read(byte[] buffer, int offset, int count) => Inner.Read(buffer, offset, count);
        public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken) => Inner.ReadAsync(buffer, offset, count, cancellationToken);
        public override long Seek(long offset, SeekOrigin origin) => Inner.Seek(offset, origin);
        public override void SetLength(long value) => Inner.SetLength(value);
        public override void Write(byte[] buffer, int offset, int count) => Inner.Write(buffer, offset, count);
        public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken) => Inner.WriteAsync(buffer, offset, count, cancellationToken);

        protected override void Dispose(bool disposing)
        {
            // The flag is set first, so a second Dispose call leaves the inner stream alone; a
            // finalizer call (disposing false) never touches it.
            if (disposing && !_isDisposed)
            {
                _isDisposed = true;
                _inner.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
