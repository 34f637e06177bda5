/*
 * Extension methods that adapt Stream calls. They wrap a stream so that Dispose is ignored, or so
 * that use after disposal throws, and add whole-buffer read and write shortcuts. They also provide
 * a read loop that keeps going until a range is filled or the stream ends, UTF-8 text reading that
 * leaves the stream open, and the count of bytes left after the position. Most methods pass
 * straight through to the matching Stream overload, using offset 0 and the buffer's full length.
 */
using System;
using System.Buffers;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using PostSharp.Patterns.Contracts;

namespace SolteLio.IO
{
    public static class StreamExtensions
    {
        public static Stream AsIgnoreDispose([NotNull] this Stream stream)
        {
            // An existing wrapper is returned as it is, so repeated calls never nest one wrapper
            // inside another.
            if (stream is IgnoreDisposeStream ignoreDisposeStream)
            {
                return ignoreDisposeStream;
            }

            return new IgnoreDisposeStream(stream);
        }

        public static Stream AsThrowIfDisposed([NotNull] this Stream stream)
        {
            // Same check as above: a stream that is already wrapped is not wrapped again.
            if (stream is ThrowIfDisposedStream throwIfDisposedStream)
            {
                return throwIfDisposedStream;
            }

            return new ThrowIfDisposedStream(stream);
        }

        [TraceAsync(true)]
        public static Task CopyToAsync([NotNull] this Stream stream, [NotNull] Stream destination, CancellationToken cancellationToken)
        {
            // 81920 bytes is the buffer size used for each chunk copied.
            return stream.CopyToAsync(destination, 81920, cancellationToken);
        }
        
        public static int Read([NotNull] this Stream stream, [NotNull] byte[] buffer)
        {
            return stream.Read(buffer, 0, buffer.Length);
        }
        
        [TraceAsync(true)]
        public static Task<int> ReadAsync([NotNull] this Stream stream, [NotNull] byte[] buffer, CancellationToken cancellationToken)
        {
            return stream.ReadAsync(buffer, 0, buffer.Length, cancellationToken);
        }
        
        [TraceAsync(true)]
        public static Task<int> ReadMaxAsync([NotNull] this Stream stream, [NotNull] byte[] buffer,
            CancellationToken cancellationToken) 
        {
            return ReadMaxAsync(stream, buffer, 0, buffer.Length, cancellationToken);
        }
        
        [TraceAsync(true)]
        public static async Task<int> ReadMaxAsync([NotNull] this Stream stream, [NotNull] byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            var totalRead = 0;
            var remaining = count;
            var currentOffset = offset;

            // A single ReadAsync may return fewer bytes than asked for, so reads repeat. Example:
            // with count 10, reads of 4 then 6 return 10, while reads of 4 then 0 return 4. With
            // count 0 the loop never runs and 0 is returned.
            while (totalRead < count)
            {
                var read = await stream.ReadAsync(buffer, currentOffset, remaining, cancellationToken);

                // If we reach the end of the stream, just return the number of bytes read so far.
                if (read == 0)
                {
                    return totalRead;
                }
                
                totalRead += read;
                remaining -= read;
                currentOffset += read;
            }

            return totalRead;
        }
        
        public static string ReadAsString([NotNull] this Stream stream)
        {
            // leaveOpen is true, so disposing the reader does not close the caller's stream. A
            // byte order mark, if present, overrides UTF-8, and text is read from the current
            // position.
            using (var reader = new StreamReader(stream, Encoding.UTF8, true, 1024, true))
            {
                return reader.ReadToEnd();
            }
        }

        public static void Write([NotNull] this Stream stream, [NotNull] Bytes buffer)
        {
            // Converts the value to an array and goes through the byte[] overload below.
            stream.Write(buffer.ToArray());
        }

        public static void Write([NotNull] this Stream stream, [NotNull] byte[] buffer)
        {
            stream.Write(buffer, 0, buffer.Length);
        }

        [TraceAsync(true)]
        public static Task WriteAsync([NotNull] this Stream stream, [NotNull] byte[] buffer, CancellationToken cancellationToken)
        {
            return stream.WriteAsync(buffer, 0, buffer.Length, cancellationToken);
        }

        [TraceAsync(true)]
        public static Task WriteAsync([NotNull] this Stream stream, [NotNull] Bytes buffer, CancellationToken cancellationToken)
        {
            // Pass Memory<byte> rather than the byte array so that streams implementing
            // WriteAsync(ReadOnlyMemory<byte>, CancellationToken) always have that version invoked.
            return stream.WriteAsync(buffer.ToArray(), cancellationToken).AsTask();
        }
        
        public static long Remaining([NotNull] this Stream stream)
        {
            // Needs a stream that supports Length and Position. Example: Length 100 and Position
            // 30 give 70.
            return stream.Length - stream.Position;
        }
    }
}
