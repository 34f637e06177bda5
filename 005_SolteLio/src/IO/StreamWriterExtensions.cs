/*
 * Adds a cancellable WriteLineAsync for strings on StreamWriter by passing the string as
 * ReadOnlyMemory<char>.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using PostSharp.Patterns.Contracts;

namespace SolteLio.IO
{
    public static class StreamWriterExtensions
    {
        [TraceAsync]
        public static Task WriteLineAsync([NotNull] this StreamWriter writer, string value, CancellationToken cancellationToken)
        {
            // A null value becomes empty memory, so only the line terminator is written.
            return writer.WriteLineAsync(value.AsMemory(), cancellationToken);
        }
    }
}
