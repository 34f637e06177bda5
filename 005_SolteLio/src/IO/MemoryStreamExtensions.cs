using PostSharp.Patterns.Contracts;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace SolteLio.IO
{
    /// <summary>
    /// Contains convenience methods for working with streams.
    /// </summary>
    public static class MemoryStreamExtensions
    {
        /// <summary>
        /// Appends the specified data to the end of this stream.
        /// </summary>
        public static void Append([NotNull] this MemoryStream memoryStream, byte[] buffer, int offset, int count)
        {
            // Moving to the end first makes this an append regardless of where the caller left the
            // position; afterwards the position sits just past the written data.
            memoryStream.Position = memoryStream.Length;
            memoryStream.Write(buffer, offset, count);
        }

        /// <summary>
        /// Appends the <see cref="Bytes"/> to the end of this stream.
        /// </summary>
        [SuppressMessage("ReSharper", "MustUseReturnValue")]
        public static void Append([NotNull] this MemoryStream memoryStream, [NotNull] Bytes buffer)
        {
            // The copy is taken before touching the stream, so a failure in ToArray leaves the
            // stream's position unchanged.
            var temp = buffer.ToArray();
            memoryStream.Position = memoryStream.Length;
            memoryStream.Write(temp, 0, temp.Length);
        }

        /// <summary>
        /// Appends the <see cref="Bytes"/> to the end of this stream.
        /// </summary>
        [SuppressMessage("ReSharper", "MustUseReturnValue")]
        public static void Append([NotNull] this MemoryStream memoryStream, [NotNull] Bytes buffer, bool resetPosition)
        {
            // The caller's position is captured before the jump to the end so it can be restored
            // once the write is done.
            var position = memoryStream.Position;
            var temp = buffer.ToArray();
            memoryStream.Position = memoryStream.Length;
            memoryStream.Write(temp, 0, temp.Length);
            if (resetPosition) memoryStream.Position = position;
        }

        /// <summary>
        /// Appends the specified data to the end of this stream.
        /// </summary>
        [SuppressMessage("ReSharper", "MustUseReturnValue")]
        public static void Append([NotNull] this MemoryStream memoryStream, byte[] buffer, int offset, int count,
            bool resetPosition)
        {
            // The caller's position is captured before the jump to the end so it can be restored
            // once the write is done.
            var position = memoryStream.Position;
            memoryStream.Position = memoryStream.Length;
            memoryStream.Write(buffer, offset, count);
            if (resetPosition) memoryStream.Position = position;
        }

        /// <summary>
        /// Clones the buffer of the specified <see cref="MemoryStream"/>.
        /// </summary>
        public static byte[] CloneBuffer([NotNull] this MemoryStream memoryStream)
        {
            // Only the segment's Count is copied, which is the stream's length, not its capacity,
            // so unused trailing capacity is left out.
            var bufferSegment = memoryStream.GetBufferSegment();
            var buffer = new byte[bufferSegment.Count];
            Buffer.BlockCopy(bufferSegment.Array, bufferSegment.Offset, buffer, 0, buffer.Length);
            return buffer;
        }

        /// <summary>
        /// Clones the buffer of the specified <see cref="MemoryStream"/>.
        /// </summary>
        public static byte[] CloneBuffer([NotNull] this MemoryStream memoryStream, [GreaterThanOrEqualTo(0)] int offset,
            [GreaterThanOrEqualTo(0)] int count)
        {
            // Offset is relative to the start of the stream's data, so the segment's own Offset is
            // added; for a segment starting at 4 with offset 2, copying begins at array index 6.
            var bufferSegment = memoryStream.GetBufferSegment();
            var buffer = new byte[count];
            Buffer.BlockCopy(bufferSegment.Array, bufferSegment.Offset + offset, buffer, 0, count);
            return buffer;
        }

        /// <summary>
        /// Clones the remaining buffer of the specified <see cref="MemoryStream"/>.
        /// </summary>
        public static byte[] CloneRemainingBuffer([NotNull] this MemoryStream memoryStream)
        {
            var bufferSegment = memoryStream.GetBufferSegment();
            // Remaining is read twice, once here and once for the copy, and both reads happen
            // before anything moves the position.
            var buffer = new byte[memoryStream.Remaining()];
            Buffer.BlockCopy(bufferSegment.Array, bufferSegment.Offset + (int) memoryStream.Position, buffer, 0, (int) memoryStream.Remaining());
            return buffer;
        }

        /// <summary>
        /// Streams built over a caller's array without exposing it refuse TryGetBuffer; that
        /// refusal surfaces here as UnauthorizedAccessException.
        /// </summary>
        public static ArraySegment<byte> GetBufferSegment([NotNull] this MemoryStream memoryStream)
        {
            if (!memoryStream.TryGetBuffer(out var segment)) throw new UnauthorizedAccessException();
            return segment;
        }

        public static void MoveRemainingBuffer([NotNull] this MemoryStream memoryStream, [GreaterThanOrEqualTo(0)] long position)
        {
            // Shifting onto the current position would copy the bytes onto themselves, so that
            // case returns without changing length or capacity.
            if (memoryStream.Position == position) return;
            var remainingLength = memoryStream.Remaining();
            var sourcePosition = memoryStream.Position;
            // Capacity has to grow before the copy because the destination can lie past the
            // current end; with 10 bytes remaining moved to position 20, capacity must reach at
            // least 30.
            if (remainingLength + position > memoryStream.Capacity)
            {
                memoryStream.Capacity = (int)(remainingLength + position);
            }
            // The length is cut to the moved data's end, so bytes after it are dropped; it is set
            // before the copy so that any zero-filled growth cannot overwrite the moved data.
            memoryStream.SetLength(remainingLength + position);
            // The segment is fetched after any capacity change, because growing capacity replaces
            // the underlying array.
            var segment = memoryStream.GetBufferSegment();
            // BlockCopy handles overlapping source and destination, so moving data toward either
            // end of the same array is allowed.
            Buffer.BlockCopy(segment.Array, segment.Offset + (int)sourcePosition, segment.Array, segment.Offset + (int)position, (int)remainingLength);
            // The position ends up at the start of the moved data.
            memoryStream.Position = position;
        }

        /// <summary>
        /// Reads the data at the specified position in this stream.
        /// </summary>
        [SuppressMessage("ReSharper", "MustUseReturnValue")]
        public static int ReadAt([NotNull] this MemoryStream memoryStream, [GreaterThanOrEqualTo(0)] long position, byte[] buffer, int offset, int count)
        {
            Validate.Argument.IsWithinBuffer(nameof(buffer), buffer, nameof(offset), offset, nameof(count), count);
            memoryStream.Position = position;
            var result = memoryStream.Read(buffer, offset, count);
            return result;
        }

        /// <summary>
        /// Reads the data at the specified position in this stream.
        /// </summary>
        [SuppressMessage("ReSharper", "MustUseReturnValue")]
        public static int ReadAt([NotNull] this MemoryStream memoryStream, [GreaterThanOrEqualTo(0)] long position, byte[] buffer, int offset, int count, bool resetPosition)
        {
            Validate.Argument.IsWithinBuffer(nameof(buffer), buffer, nameof(offset), offset, nameof(count), count);
            // The old position is saved before seeking, because the read advances the position by
            // the number of bytes returned.
            var oldPosition = memoryStream.Position;
            memoryStream.Position = position;
            var result = memoryStream.Read(buffer, offset, count);
            if (resetPosition) memoryStream.Position = oldPosition;
            return result;
        }

        /// <summary>
        /// Writes the data at the specified position in this stream.
        /// </summary>
        public static void WriteAt([NotNull] this MemoryStream memoryStream, [GreaterThanOrEqualTo(0)] long position, byte[] buffer, int offset, int count)
        {
            Validate.Argument.IsWithinBuffer(nameof(buffer), buffer, nameof(offset), offset, nameof(count), count);
            memoryStream.Position = position;
            memoryStream.Write(buffer, offset, count);
        }

        /// <summary>
        /// Writes the data at the specified position in this stream.
        /// </summary>
        public static void WriteAt([NotNull] this MemoryStream memoryStream, [GreaterThanOrEqualTo(0)] long position, byte[] buffer, int offset, int count, bool resetPosition)
        {
            Validate.Argument.IsWithinBuffer(nameof(buffer), buffer, nameof(offset), offset, nameof(count), count);
            // The old position is saved before seeking, because the write advances the position
            // and may also extend the length.
            var oldPosition = memoryStream.Position;
            memoryStream.Position = position;
            memoryStream.Write(buffer, offset, count);
            if (resetPosition) memoryStream.Position = oldPosition;
        }
    }
}
