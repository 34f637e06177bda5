/*
 * Forwards each trace event to an ETW event source as a self-describing event. Its severity is
 * first mapped onto an EventLevel, so sessions that filter by level see the matching events.
 */
using PostSharp.Patterns.Contracts;
using System.Diagnostics.Tracing;

namespace SolteLio.Diagnostics;

public class EtwTracerListener : TracerListener
{
    private readonly EventSource _eventSource;

    public EtwTracerListener([NotNull] EventSource eventSource)
    {
        _eventSource = eventSource;
    }

    protected override void TraceCore([NotEmpty] string source, [NotNull] TraceEvent traceEvent)
    {
        EventLevel eventLevel;
        switch (traceEvent.EventType)
        {
            case TraceEventType.Critical:
                eventLevel = EventLevel.Critical;
                break;
            case TraceEventType.Error:
                eventLevel = EventLevel.Error;
                break;
            case TraceEventType.Warning:
                eventLevel = EventLevel.Warning;
                break;
            case TraceEventType.Information:
                eventLevel = EventLevel.Informational;
                break;
            // Every other event type falls to Verbose, the least severe level, and that includes
            // the verbose one itself.
            default:
                eventLevel = EventLevel.Verbose;
                break;
        }

        // Every event carries the same name, and the payload's property names become the field
        // names a listener sees. Timestamp holds the wall-clock time, while Interval holds the
        // event's own Timestamp span.
        _eventSource.Write("EtwTracerListener",
            new EventSourceOptions { Level = eventLevel },
            new {
                Source = source,
                Severity = traceEvent.EventType,
                Timestamp = traceEvent.DateTime,
                Interval = traceEvent.Timestamp,
                FilePath = traceEvent.Location.FilePath,
                LineNumber = traceEvent.Location.LineNumber,
                Method = traceEvent.Location.MemberName,
                Message = traceEvent.GetFormattedMessage(),
                Exception = traceEvent.Exception?.ToString(true)
            });
    }
}
