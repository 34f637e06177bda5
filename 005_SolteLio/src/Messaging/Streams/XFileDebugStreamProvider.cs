using System;
using System.IO;
using System.Text;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Validation;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Streams;

/// <summary>
/// Provides debug streams by writing all XMPP input and output to files, either to separate input and output files or intermixed in one file.
/// Writes the files in real-time so the connection can be debugged while it occurs.
/// </summary>
public class XFileDebugStreamProvider : IXDebugStreamProvider
{
    private readonly XFileDebugStreamProviderSettings _settings;

    /// <summary>
    /// Creates an instance of the provider.
    /// </summary>
    /// <param name="basePath">
    /// Directory in which the debug files are written.
    /// For example, c:\ to select directory C:\.
    /// </param>
    public XFileDebugStreamProvider(string basePath) : this(new XFileDebugStreamProviderSettings(basePath))
    {
    }

    /// <summary>
    /// Creates an instance of the provider.
    /// </summary>
    /// <param name="settings">The settings.</param>
    public XFileDebugStreamProvider([NotNull] XFileDebugStreamProviderSettings settings)
    {
        _settings = settings.AsSealed();
    }

    /// <summary>
    /// Creates a <see cref="DebugStreams"/> instance to be used as the underlying network stream for an XStream instance.
    /// </summary>
    /// <returns>
    /// The newly created <see cref="DebugStreams"/> instance.
    /// </returns>
    public DebugStreams CreateDebugStreams()
    {
        // Creates the base directory if needed, so a first call with a missing directory still
        // succeeds; an existing directory is left as is.
        Directory.CreateDirectory(_settings.BasePath);

        // A fresh id per call keeps every connection's files apart, so concurrent connections
        // never append to the same file.
        var name = XGuid.NewGuid().ToString();
        // Anything added to the scope is disposed if a later step throws; Complete hands ownership
        // to the caller, so a failure part way through does not leave file handles open.
        using var scope = new DisposeScope();

        Stream inputStream, outputStream;
        if (_settings.SeparateStreams)
        {
            // ChangeExtension replaces any text after the last period, so a name like "abc-input"
            // becomes "abc-input.xml" with the default extension.
            var inputPath = Path.ChangeExtension(Path.Combine(_settings.BasePath, name + "-input"), _settings.Extension);
            var outputPath = Path.ChangeExtension(Path.Combine(_settings.BasePath, name + "-output"), _settings.Extension);
            // Append mode with read sharing lets the file be opened by a viewer while the
            // connection is still writing to it.
            inputStream = scope.Add(() => new FileStream(inputPath, FileMode.Append, FileAccess.Write, FileShare.Read));
            outputStream = scope.Add(() => new FileStream(outputPath, FileMode.Append, FileAccess.Write, FileShare.Read));
        }
        else
        {
            var path = Path.ChangeExtension(Path.Combine(_settings.BasePath, name), _settings.Extension);
            var stream = scope.Add(() => new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.Read));
            // One Disposable is shared by both SharedStream instances, so whichever side is
            // disposed first closes the common file and marks both as disposed.
            var disposable = scope.Add(() => new Disposable());
            // A single lock object for both directions keeps each marked block whole in the
            // combined file.
            var syncRoot = new object();
            inputStream = scope.Add(() => new SharedStream(stream, true, disposable, syncRoot));
            outputStream = scope.Add(() => new SharedStream(stream, false, disposable, syncRoot));
        }

        // DebugStreams takes the two streams; adding it to the scope last means it is only
        // disposed on failure if its own construction throws.
        var debugStreams = scope.Add(() => new DebugStreams(inputStream, outputStream));

        return scope.Complete(debugStreams);
    }

    /// <summary>
    /// Represents a shared stream.
    /// </summary>
    private class SharedStream : Stream
    {
        /// <summary>
        /// The markers are encoded once and reused by every write.
        /// </summary>
        private static readonly byte[] CrLf = Encoding.UTF8.GetBytes("\r\n");
        private static readonly byte[] InputBeginComment = Encoding.UTF8.GetBytes("<!-- input begin -->");
        private static readonly byte[] InputEndComment = Encoding.UTF8.GetBytes("<!-- input end -->");
        private static readonly byte[] OutputBeginComment = Encoding.UTF8.GetBytes("<!-- output begin -->");
        private static readonly byte[] OutputEndComment = Encoding.UTF8.GetBytes("<!-- output end -->");

        private readonly Disposable _disposable;
        private readonly bool _input;
        private readonly Stream _stream;
        private readonly object _syncRoot;

        /// <summary>
        /// Creates an instance of the class.
        /// </summary>
        /// <param name="stream">A stream.</param>
        /// <param name="input">Shared stream used for input.</param>
        /// <param name="disposable">A disposable used to determine when the shared stream should be disposed.</param>
        /// <param name="syncRoot">The object to lock during write.</param>
        public SharedStream(Stream stream, bool input, Disposable disposable, object syncRoot)
        {
            _input = input;
            _stream = stream;
            _disposable = disposable;
            _syncRoot = syncRoot;
        }

        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            // Reports false as soon as either side of the pair has been disposed, because the
            // disposed flag is shared.
            get { return !_disposable.IsDisposed; }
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

        /// <remarks>
        /// Will throw a <see cref="ObjectDisposedException"/> if the object has been disposed.
        /// </remarks>
        public override void Flush()
        {
            ThrowIfDisposed();
            // Flushing under the shared lock keeps it from interleaving with a write from the
            // other direction.
            lock (_syncRoot.CheckLock())
            {
                _stream.Flush();
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        /// <remarks>
        /// Will throw a <see cref="ObjectDisposedException"/> if the object has been disposed.
        /// </remarks>
        private void ThrowIfDisposed()
        {
            _disposable.ThrowIfDisposed(this);
        }

        /// <remarks>
        /// Will throw a <see cref="ObjectDisposedException"/> if the object has been disposed.
        /// </remarks>
        public override void Write(byte[] buffer, int offset, int count)
        {
            ThrowIfDisposed();

            // The begin marker, data and end marker are written under one lock so the other
            // direction cannot split a block; each Write call yields one block, so a message sent
            // in pieces appears as several blocks.
            lock (_syncRoot.CheckLock())
            {
                _stream.Write(_input ? InputBeginComment : OutputBeginComment);
                _stream.Write(CrLf);
                _stream.Write(buffer, offset, count);
                _stream.Write(CrLf);
                _stream.Write(_input ? InputEndComment : OutputEndComment);
                _stream.Write(CrLf);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Guard lets only the first disposal on either side close the shared file; a later
            // call on the other side skips this step.
            if (disposing && _disposable.Guard())
            {
                // The empty using block disposes the shared flag and then the underlying file
                // stream.
                using (_disposable)
                using (_stream)
                {
                }
            }
            base.Dispose(disposing);
        }
    }
}
