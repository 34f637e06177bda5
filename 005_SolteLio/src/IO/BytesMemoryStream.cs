/*
 * A MemoryStream that hides its buffer from outside callers while letting its own members copy,
 * shift or hand over the stored bytes. Its public TryGetBuffer always reports failure, and the
 * private GetBufferSegment calls the base version instead. The array constructors pass
 * publiclyVisible true so that this base call succeeds. Only a stream built with a capacity owns
 * its array and can be detached; after detaching it stops reporting itself writable. A lock on a
 * private object guards disposal and the Can* properties, which check for disposal first.
 */
using System;
using System.IO;

using SolteLio.Diagnostics;

using PostSharp.Patterns.Contracts;

namespace SolteLio.IO
{
    public sealed class BytesMemoryStream : MemoryStream
    {
        /// <summary>
        /// Lets the constructor initializer read the array length after the NotNull contract has
        /// checked the argument.
        /// </summary>
        private static int GetLength([NotNull] byte[] buffer)
        {
            var length = buffer.Length;
            return length;
        }

        private readonly bool _isAllocated;
        private bool _isDetached;

        public BytesMemoryStream()
            : this(default(int))
        {
        }

        private readonly Disposable _disposable = new Disposable();
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Marks the buffer as allocated by the stream; this is the only way CanDetach can become
        /// true.
        /// </summary>
        public BytesMemoryStream(int capacity)
            : base(capacity)
        {
            _isAllocated = true;
        }

        public BytesMemoryStream(byte[] buffer)
            : base(buffer, default(int), GetLength(buffer), true, true)
        {
        }

        public BytesMemoryStream(byte[] buffer, bool writable)
            : base(buffer, default(int), GetLength(buffer), writable, true)
        {
        }

        public BytesMemoryStream(byte[] buffer, int index, int count)
            : base(buffer, index, count, true, true)
        {
        }

        public BytesMemoryStream(byte[] buffer, int index, int count, bool writable)
            : base(buffer, index, count, writable, true)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                lock (_syncRoot.CheckLock())
                    if (_disposable.Guard())
                        using (_disposable)
                        {
                        }

            base.Dispose(disposing);
        }

        public bool CanDetach => !_isDetached && _isAllocated;

        public override bool CanRead
        {
            get
            {
                lock (_syncRoot.CheckLock())
                {
                    ThrowIfDisposed();
                    return base.CanRead;
                }
            }
        }

        public override bool CanSeek
        {
            get
            {
                lock (_syncRoot.CheckLock())
                {
                    ThrowIfDisposed();
                    return base.CanSeek;
                }
            }
        }

        public override bool CanWrite
        {
            get
            {
                lock (_syncRoot.CheckLock())
                {
                    ThrowIfDisposed();
                    return !_isDetached && base.CanWrite;
                }
            }
        }

        /// <summary>
        /// The segment spans from the stream's origin to Length, so the copy holds every written
        /// byte regardless of Position.
        /// </summary>
        public byte[] CloneBuffer()
        {
            var segment = GetBufferSegment();
            var buffer = new byte[segment.Count];
            Buffer.BlockCopy(segment.Array, segment.Offset, buffer, 0, buffer.Length);
            return buffer;
        }

        /// <summary>
        /// Offset counts from the segment start and is not checked against Length; a range past the
        /// end of the array makes BlockCopy throw.
        /// </summary>
        public byte[] CloneBuffer([GreaterThanOrEqualTo(0)] int offset, [GreaterThanOrEqualTo(0)] int count)
        {
            var segment = GetBufferSegment();
            var buffer = new byte[count];
            Buffer.BlockCopy(segment.Array, segment.Offset + offset, buffer, 0, count);
            return buffer;
        }

        /// <summary>
        /// Position is relative to the origin, so adding segment.Offset gives the array index from
        /// which Remaining() bytes are copied.
        /// </summary>
        public byte[] CloneRemainingBuffer()
        {
            var segment = GetBufferSegment();
            var length = (int)this.Remaining();
            var buffer = new byte[length];
            Buffer.BlockCopy(segment.Array, segment.Offset + (int)this.Position, buffer, 0, length);
            return buffer;
        }

        /// <summary>
        /// Afterwards CanWrite reports false, and a second Detach throws because CanDetach is now
        /// false.
        /// </summary>
        public ArraySegment<byte> Detach()
        {
            if (!CanDetach)
                throw new InvalidOperationException("This instance cannot be detached.");

            _isDetached = true;
            return GetBufferSegment();
        }

        private ArraySegment<byte> GetBufferSegment()
        {
            if (!base.TryGetBuffer(out var segment))
                throw new UnauthorizedAccessException();

            return segment;
        }

        /// <summary>
        /// Slides the bytes from Position onward so they start at position, shortens or extends
        /// Length to match, and leaves Position there. Current is saved before SetLength because
        /// SetLength pulls Position back to the new length. Example: with Length 10, Position 6 and
        /// four bytes remaining, moving to 0 sets Length to 4, and copying from Position would then
        /// start at 4 instead of 6.
        /// </summary>
        public void MoveRemainingBuffer([GreaterThanOrEqualTo(0)] long position)
        {
            if (Position == position)
                return;

            var remaining = this.Remaining();

            // Raising Capacity to the exact size first means SetLength never has to grow the
            // buffer itself.
            if (remaining + position > Capacity)
                Capacity = (int)(remaining + position);

            var current = Position;
            SetLength(remaining + position);
            var segment = GetBufferSegment();
            Buffer.BlockCopy(segment.Array, segment.Offset + (int)current, segment.Array, segment.Offset + (int)position, (int)remaining);
            Position = position;
        }

        private void ThrowIfDisposed()
        {
            _disposable.ThrowIfDisposed(this);
        }

        public Bytes ToBytes()
        {
            return new Bytes(this);
        }

        public Bytes ToBytes(bool allowDetach)
        {
            return new Bytes(this, allowDetach);
        }

        /// <summary>
        /// Always fails so that callers outside the class cannot reach the internal array; internal
        /// copies go through GetBufferSegment instead.
        /// </summary>
        public override bool TryGetBuffer(out ArraySegment<byte> buffer)
        {
            buffer = default(ArraySegment<byte>);
            return false;
        }
    }
}
