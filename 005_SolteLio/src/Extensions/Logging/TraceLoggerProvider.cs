/*
 * Returns a new, stateless TraceLogger for every category name; the name is ignored and nothing
 * needs disposing.
 */
namespace SolteLio.Extensions.Logging
{
    using System;

    using Microsoft.Extensions.Logging;

    [CLSCompliant(false)]
    public sealed class TraceLoggerProvider : ILoggerProvider
    {
        public void Dispose()
        {
        }

        /// <inheritdoc />
        public ILogger CreateLogger(string categoryName) => new TraceLogger();
    }
}
