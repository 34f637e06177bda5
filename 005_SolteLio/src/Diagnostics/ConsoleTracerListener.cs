/*
 * Writes each formatted trace line to standard output or standard error. Before writing, it sets
 * the console foreground color according to the event's severity. By default it emits the date,
 * timestamp, exception and causal chain.
 */
using System;
using System.IO;
using SolteLio.Threading.Tasks;

namespace SolteLio.Diagnostics
{
    public class ConsoleTracerListener : FormattedTracerListener
    {
        readonly TextWriter _writer;

        public ConsoleTracerListener() : this(Console.Out) { }

        public ConsoleTracerListener(bool useErrorStream) : this(useErrorStream ? Console.Error : Console.Out) { }

        ConsoleTracerListener(TextWriter writer)
        {
            _writer = writer;
            // Every listener built through either public constructor starts with these options,
            // and callers can change them later through OutputOptions.
            OutputOptions = TracerOutputOptions.CausalChain | TracerOutputOptions.DateTime | TracerOutputOptions.Timestamp | TracerOutputOptions.Exception;
        }

        protected override void TraceCore([NotEmpty] string source, [NotNull] TraceEvent traceEvent, [NotEmpty] string formattedMessage)
        {
            // The color is set on the console itself rather than on the writer, so it takes effect
            // whichever stream was chosen; Verbose and any other unlisted type get gray.
            switch(traceEvent.EventType)
            {
            case TraceEventType.Critical:
                Console.ForegroundColor = ConsoleColor.Red;
                break;
            case TraceEventType.Error:
                Console.ForegroundColor = ConsoleColor.DarkRed;
                break;
            case TraceEventType.Warning:
                Console.ForegroundColor = ConsoleColor.Yellow;
                break;
            case TraceEventType.Information:
                Console.ForegroundColor = ConsoleColor.DarkCyan;
                break;
            default:
                Console.ForegroundColor = ConsoleColor.Gray;
                break;
            }

            _writer.WriteLine(formattedMessage);
        }
    }
}
