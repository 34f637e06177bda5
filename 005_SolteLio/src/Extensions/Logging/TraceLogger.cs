/*
 * Bridges Microsoft.Extensions.Logging onto the project's Tracer. Each LogLevel is first mapped to
 * a TraceEventType. IsEnabled asks the TraceLogger tracer whether that type should be traced. Log
 * formats the message and traces it with the exception attached. Scopes are not supported, so
 * BeginScope returns null.
 */
namespace SolteLio.Extensions.Logging
{
    using System;

    using SolteLio.Diagnostics;

    using Microsoft.Extensions.Logging;

    [CLSCompliant(false)]
    public class TraceLogger : ILogger
    {
        /// <inheritdoc />
        public IDisposable BeginScope<TState>(TState state) => null;

        /// <inheritdoc />
        public bool IsEnabled(LogLevel logLevel) => Tracer.For<TraceLogger>().ShouldTrace(GetTraceEventType(logLevel));

        /// <inheritdoc />
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            // The formatter is given null instead of the exception, so the exception is not folded
            // into the text; it reaches the tracer separately through With.
            var message = formatter(state, null);
            Tracer.For<TraceLogger>().With(exception).Trace(GetTraceEventType(logLevel), message);
        }

        private static TraceEventType GetTraceEventType(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Critical:
                    return TraceEventType.Critical;

                case LogLevel.Error:
                    return TraceEventType.Error;

                case LogLevel.Warning:
                    return TraceEventType.Warning;

                case LogLevel.Information:
                    return TraceEventType.Information;

                case LogLevel.Trace:
                    return TraceEventType.Trace;

                // Debug, None and any unrecognised level all map to Verbose, so IsEnabled(None)
                // answers the same as for Verbose.
                case LogLevel.Debug:
                case LogLevel.None:
                default:
                    return TraceEventType.Verbose;
            }
        }
    }
}
