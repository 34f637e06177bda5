using System.IO;
using System.Text;

namespace SolteLio.IO
{
    /// <summary>
    /// A <see cref="StreamWriter"/> that performs all flush before closing the underlying stream.
    /// </summary>
    public class SafeStreamWriter : StreamWriter
    {
        private readonly bool _leaveOpen;
        private readonly Disposable _disposable = new Disposable();

        /// <summary>
        /// Initializes a new instance of the <see cref="SafeStreamWriter"/> class.
        /// </summary>
        public SafeStreamWriter(Stream stream) : base(stream)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SafeStreamWriter"/> class.
        /// </summary>
        public SafeStreamWriter(Stream stream, Encoding encoding) : base(stream, encoding)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SafeStreamWriter"/> class.
        /// </summary>
        public SafeStreamWriter(Stream stream, Encoding encoding, int bufferSize) : base(stream, encoding, bufferSize)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SafeStreamWriter"/> class.
        /// </summary>
        public SafeStreamWriter(Stream stream, Encoding encoding, int bufferSize, bool leaveOpen) : base(stream, encoding, bufferSize, leaveOpen)
        {
            // The other constructors leave this false, so those writers dispose the stream they
            // were given.
            _leaveOpen = leaveOpen;
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // The guard lets only the first dispose through; later calls, and finalizer calls with
            // disposing false, do nothing here.
            if (disposing && _disposable.Guard())
            {
                using (_disposable)
                {
                    // Pending characters are flushed while the base stream is still open; this
                    // override never calls the base Dispose.
                    Flush();
                    if (!_leaveOpen)
                    {
                        BaseStream.Dispose();
                    }
                }
            }
        }
    }
}
