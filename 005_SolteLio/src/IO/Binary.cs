using System;
using System.IO;
using System.Text;
using SolteLio;
using PostSharp.Patterns.Contracts;

namespace SolteLio.IO
{
    /// <summary>
    /// Utilities for working with binary files.
    /// </summary>
    public static class Binary
    {
        /// <summary>
        /// Reads a value from a <see cref="MemoryStream"/> using the UTF-8 encoding.
        /// </summary>
        /// <typeparam name="T">the type of value to read; must be an <see cref="IBinary"/> type that can be sized.</typeparam>
        /// <param name="readFunction">the function used to read a value from a reader; must not be <c>null</c></param>
        /// <param name="stream">the stream to read bytes from; must not be <c>null</c></param>
        /// <returns>the value read</returns>
        public static T Read<T>([NotNull] Func<BinaryReader, T> readFunction, [NotNull] MemoryStream stream) where T : IBinary
        {
            return Binary.Read(readFunction, stream, Encoding.UTF8);
        }

        /// <summary>
        /// Reads a value from a <see cref="MemoryStream"/> that uses the specified encoding.
        /// </summary>
        /// <typeparam name="T">the type of value to read; must be an <see cref="IBinary"/> type that can be sized.</typeparam>
        /// <param name="readFunction">the function used to read a value from a reader; must not be <c>null</c></param>
        /// <param name="stream">the stream to read bytes from; must not be <c>null</c></param>
        /// <param name="encoding">the encoding of characters read; must not be <c>null</c></param>
        /// <returns>the value read</returns>
        public static T Read<T>([NotNull] Func<BinaryReader, T> readFunction, [NotNull] MemoryStream stream, [NotNull] Encoding encoding) where T : IBinary
        {
            // A BytesMemoryStream gets the BytesBinaryReader, so the reader type matches the
            // stream type; any other MemoryStream falls back to a plain BinaryReader.
            BytesMemoryStream memoryStream = stream as BytesMemoryStream;
            if (memoryStream != null)
            {
                // The last argument leaves the caller's stream open when the reader is disposed,
                // so the stream stays usable after this call and remains the caller's to dispose.
                using (BytesBinaryReader reader = new BytesBinaryReader(memoryStream, encoding, true))
                {
                    // The reader is disposed once the read function returns or throws, while the
                    // stream's position stays wherever the read function left it.
                    return Binary.Read(readFunction, reader);
                }
            }
            else
            {
                // As above, the stream is left open when this reader is disposed; only the reader
                // created here is closed.
                using (BinaryReader reader = new BinaryReader(stream, encoding, true))
                {
                    return Binary.Read(readFunction, reader);
                }
            }
        }
        
        /// <summary>
        /// Reads a value from a <see cref="BinaryReader"/>.
        /// </summary>
        /// <typeparam name="T">the type of value to read; must be an <see cref="IBinary"/> type that can be sized.</typeparam>
        /// <param name="readFunction">the function used to read a value from a reader; must not be <c>null</c></param>
        /// <param name="reader">the reader to read from; must not be <c>null</c></param>
        /// <returns>the value read</returns>
        public static T Read<T>([NotNull] Func<BinaryReader, T> readFunction, [NotNull] BinaryReader reader) where T : IBinary
        {
            // Ownership stays with the caller: this overload never disposes the reader, unlike the
            // overloads that create their own reader.
            return readFunction(reader);
        }

        /// <summary>
        /// Reads a value from the provided <see cref="Bytes"/> based on the length of the buffer.
        /// </summary>
        /// <typeparam name="T">the type of value to read; must be an <see cref="IBinary"/> type that can be sized.</typeparam>
        /// <param name="readFunction">the function used to read a value from a reader; must not be <c>null</c></param>
        /// <param name="bytes">the bytes to read from; must not be <c>null</c></param>
        /// <returns>the value read</returns>
        public static T Read<T>([NotNull] Func<BinaryReader, T> readFunction, [NotNull] Bytes bytes) where T : IBinary
        {
            // The reader comes from the Bytes instance and is disposed after the read, including
            // when the read function throws.
            using (BinaryReader reader = bytes.CreateReader())
            {
                return readFunction(reader);
            }
        }

        /// <summary>
        /// Reads a value from the given byte range in the provided array using the UTF-8 encoding.
        /// </summary>
        /// <typeparam name="T">the type of value to read; must be an <see cref="IBinary"/> type that can be sized.</typeparam>
        /// <param name="readFunction">the function used to read a value from a reader; must not be <c>null</c></param>
        /// <param name="segment">the segment of bytes to read from</param>
        /// <returns>the value read</returns>
        public static T Read<T>([NotNull] Func<BinaryReader, T> readFunction, ArraySegment<byte> segment) where T : IBinary
        {
            // The segment itself is not validated here. A default segment has a null Array, and
            // the stream constructor then receives that null array with offset 0 and count 0.
            using (BytesMemoryStream stream = new BytesMemoryStream(segment.Array, segment.Offset, segment.Count, false))
            using (BytesBinaryReader reader = new BytesBinaryReader(stream))
            {
                return readFunction(reader);
            }
        }

        /// <summary>
        /// Reads a value from the given byte range in the provided array using the UTF-8 encoding.
        /// </summary>
        /// <typeparam name="T">the type of value to read; must be an <see cref="IBinary"/> type that can be sized.</typeparam>
        /// <param name="readFunction">the function used to read a value from a reader; must not be <c>null</c></param>
        /// <param name="buffer">the array of bytes to read from; must not be <c>null</c></param>
        /// <param name="offset">the byte index at which the value begins in the provided array</param>
        /// <param name="count">the number of bytes that compose the value in the provided array</param>
        /// <returns>the value read</returns>
        public static T Read<T>([NotNull] Func<BinaryReader, T> readFunction, byte[] buffer, int offset, int count) where T : IBinary
        {
            // The range check runs before the stream is built, so a bad offset or count is
            // reported against this method's own parameter names. For example, a 10-byte buffer
            // with offset 8 and count 4 falls outside the buffer and is rejected.
            Validate.Argument.IsWithinBuffer(nameof(buffer), buffer, nameof(offset), offset, nameof(count), count);

            // The stream covers only the bytes from offset up to offset plus count. Both the
            // stream and the reader are created here, so both are disposed after the read.
            using (BytesMemoryStream stream = new BytesMemoryStream(buffer, offset, count, false))
            using (BytesBinaryReader reader = new BytesBinaryReader(stream))
            {
                return readFunction(reader);
            }
        }
        
        /// <summary>
        /// Reads a value from the provided array of bytes using the UTF-8 encoding.
        /// </summary>
        /// <typeparam name="T">the type of value to read; must be an <see cref="IBinary"/> type that can be sized.</typeparam>
        /// <param name="readFunction">the function used to read a value from a reader; must not be <c>null</c></param>
        /// <param name="buffer">the array of bytes to read from; must not be <c>null</c></param>
        /// <returns>the value read</returns>
        public static T Read<T>([NotNull] Func<BinaryReader, T> readFunction, [NotNull] byte[] buffer) where T : IBinary
        {
            // The whole array is wrapped without an explicit range. An empty array gives an empty
            // stream, so what happens then depends on how the read function handles having no
            // bytes to read.
            using (BytesMemoryStream stream = new BytesMemoryStream(buffer, false))
            using (BytesBinaryReader reader = new BytesBinaryReader(stream))
            {
                return readFunction(reader);
            }
        }
    }
}
