/*
 * Bridges System.Diagnostics tracing into this library. Trace calls are rebuilt as TraceEvent
 * values and handed to the tracer for this listener, and plain writes become verbose messages.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace SolteLio.Diagnostics;

public class ForwardingTraceListener : TraceListener
{
    public override void TraceEvent(TraceEventCache eventCache,
        string source,
        System.Diagnostics.TraceEventType eventType,
        int id,
        string message)
    {
        // The enum cast keeps the underlying number, so each System.Diagnostics event type maps
        // onto the library's type that has the same value.
        TraceEventBuilder builder = new TraceEventBuilder {
            EventType = (TraceEventType) eventType, Message = message, DateTime = eventCache.DateTime,
            Timestamp = TimeSpan.FromTicks(eventCache.Timestamp)
        };

        TraceEvent traceEvent = builder.ToEvent();
        Tracer.For(this).Trace(traceEvent);
    }

    public override void TraceEvent(TraceEventCache eventCache,
        string source,
        System.Diagnostics.TraceEventType eventType,
        int id,
        string format,
        params object?[]? args)
    {
        // A null args array becomes empty, so a format string that has placeholders then throws
        // FormatException instead of formatting.
        TraceEventBuilder builder = new TraceEventBuilder {
            EventType = (TraceEventType) eventType, Message = string.Format(CultureInfo.InvariantCulture, format, args ?? Array.Empty<object>()),
            DateTime = eventCache.DateTime, Timestamp = TimeSpan.FromTicks(eventCache.Timestamp)
        };

        TraceEvent traceEvent = builder.ToEvent();
        Tracer.For(this).Trace(traceEvent);
    }

    public override void Write(string? message)
    {
        Tracer.For(this).Verbose(message);
    }

    public override void WriteLine(string? message)
    {
        Tracer.For(this).Verbose(message);
    }
}
