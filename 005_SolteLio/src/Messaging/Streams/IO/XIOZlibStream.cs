using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Threading.Tasks;

namespace SolteLio.Messaging.Streams.IO
{
    /// <summary>
    /// The zlib stream compression method: what is read is inflated from the inner stream, what is
    /// written is deflated to it, and each flush ends the compressed block so the peer can read all
    /// that was written.
    /// </summary>
    internal class XIOZlibStream : Stream
    {
        private readonly ZLibStream _compressor;
        private readonly ZLibStream _decompressor;
        private readonly Stream _innerStream;
        private readonly bool _leaveOpen;
        private bool _isWritten;

        public XIOZlibStream(Stream innerStream, bool leaveOpen)
        {
            _innerStream = innerStream;
            _leaveOpen = leaveOpen;
            _compressor = new ZLibStream(innerStream, CompressionLevel.Fastest, true);
            _decompressor = new ZLibStream(innerStream, CompressionMode.Decompress, true);
        }

        public override bool CanRead => _innerStream.CanRead;

        public override bool CanSeek => false;

        public override bool CanWrite => _innerStream.CanWrite;

        public override long Length => throw new NotSupportedException();

        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        /// <summary>
        /// The compressor is flushed only after something was written: flushing it before the
        /// first write would send the zlib header before the peer has switched to compression.
        /// </summary>
        public override void Flush()
        {
            if (_isWritten)
                _compressor.Flush();
            _innerStream.Flush();
        }

        public override async Task FlushAsync(CancellationToken cancellationToken)
        {
            if (_isWritten)
                await _compressor.FlushAsync(cancellationToken);
            await _innerStream.FlushAsync(cancellationToken);
        }

        public override int Read(byte[] buffer, int offset, int count) => _decompressor.Read(buffer, offset, count);

        public override Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
            => _decompressor.ReadAsync(buffer, offset, count, cancellationToken);

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();

        public override void Write(byte[] buffer, int offset, int count)
        {
            _isWritten = true;
            _compressor.Write(buffer, offset, count);
        }

        public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            _isWritten = true;
            return _compressor.WriteAsync(buffer, offset, count, cancellationToken);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _compressor.Dispose();
                _decompressor.Dispose();
                if (!_leaveOpen)
                    _innerStream.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
