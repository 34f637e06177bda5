/*
 * Turns a trace event into a single text block and hands it to a subclass's three-argument
 * TraceCore or TraceAsyncCore. The text comes from the assignable Formatter, or from
 * DefaultFormatter when none is set. The default layout is controlled by OutputOptions: optional
 * UTC-style date, optional elapsed timestamp, then source, event type and message, then the
 * exception and causal chain on following lines.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;

namespace SolteLio.Diagnostics
{
    public abstract class FormattedTracerListener : TracerListener
    {
        protected abstract void TraceCore([NotEmpty] string source, [NotNull] TraceEvent traceEvent, [NotEmpty] string formattedMessage);

        /// <summary>
        /// A delegate for assigning a custom formatter that formats the trace event.
        /// </summary>
        /// <remarks>
        /// The default value <see cref="DefaultFormatter"/> is used to format trace events.
        /// You can override this default assignment with a custom delegate that further customizes output as required.
        /// </remarks>
        public Func<string, TraceEvent, TracerOutputOptions, string> Formatter { get; set; }

        /// <summary>
        /// Each chain entry gets its own line with four leading spaces, newest entry first,
        /// following the chain's enumeration order.
        /// </summary>
        protected static void Append([NotNull] StringBuilder builder, [NotNull] CausalChain causalChain)
        {
            if(causalChain.IsEmpty)
            {
                return;
            }
            foreach(string context in causalChain)
            {
                builder.AppendLine();
                builder.AppendFormat(CultureInfo.InvariantCulture, "    {0}", context);
            }
        }

        /// <summary>
        /// The boolean handed to ToString is the inverse of preserveAsyncStackFrames, and the
        /// exception text always starts on a new line.
        /// </summary>
        protected static void Append([NotNull] StringBuilder builder, [NotNull] Exception exception, bool preserveAsyncStackFrames)
        {
            builder.AppendLine();
            builder.Append(exception.ToString(!preserveAsyncStackFrames));
        }

        protected static string DefaultFormatter([NotEmpty] string source, [NotNull] TraceEvent traceEvent, TracerOutputOptions outputOptions)
        {
            var builder = new StringBuilder();

            if(outputOptions.HasFlag(TracerOutputOptions.DateTime))
            {
                builder.Append(FormatDateTime(traceEvent.DateTime));
                builder.Append(' ');
            }

            if(outputOptions.HasFlag(TracerOutputOptions.Timestamp))
            {
                builder.Append(FormatTimestamp(traceEvent.Timestamp));
                builder.Append(' ');
            }

            // The source, event type and message are always written, even when every option flag
            // is off.
            builder.AppendFormat(CultureInfo.InvariantCulture, "{0} {1} {2}", source, traceEvent.EventType,
                traceEvent.GetFormattedMessage());
            if(outputOptions.HasFlag(TracerOutputOptions.Exception))
            {
                Exception exception = traceEvent.Exception;
                if(exception != null)
                {
                    Append(builder, exception, outputOptions.HasFlag(TracerOutputOptions.PreserveAsyncStackFrames));
                }
            }

            // Causal chain lines come after the exception text, so the exception's stack trace
            // sits between the message and the context entries.
            if(outputOptions.HasFlag(TracerOutputOptions.CausalChain))
            {
                CausalChain causalChain = traceEvent.CausalChain;
                if(causalChain != null && !causalChain.IsEmpty)
                {
                    Append(builder, causalChain);
                }
            }

            string final = builder.ToString();

            return final;
        }

        public static string FormatDateTime(DateTime dateTime)
        {
            return dateTime.ToStringInvariant("yyyy'-'MM'-'dd HH':'mm':'ss'.'fffZ");
        }

        /// <summary>
        /// Leading zero units are dropped, but the seconds and seven fractional digits are always
        /// kept: 90 seconds has Minutes 1 and Hours 0, giving "01:30.0000000", while 26 hours has
        /// Days 1 and gives "1:02:00:00.0000000".
        /// </summary>
        public static string FormatTimestamp(TimeSpan timestamp)
        {
            if(timestamp.Days > 0)
            {
                return timestamp.ToStringInvariant(@"d\:hh\:mm\:ss\.fffffff");
            }

            if(timestamp.Hours > 0)
            {
                return timestamp.ToStringInvariant(@"hh\:mm\:ss\.fffffff");
            }

            if(timestamp.Minutes > 0)
            {
                return timestamp.ToStringInvariant(@"mm\:ss\.fffffff");
            }

            return timestamp.ToStringInvariant(@"ss\.fffffff");
        }

        /// <summary>
        /// By default this returns a task already faulted with NotSupportedException; subclasses
        /// that write asynchronously override it to receive the finished text.
        /// </summary>
        [TraceAsync]
        protected virtual Task TraceAsyncCore([NotEmpty] string source, [NotNull] TraceEvent traceEvent, [NotEmpty] string formattedMessage, AsyncOptions asyncOptions)
        {
            return TaskEx.FromException(new NotSupportedException());
        }

        /// <inheritdoc/>
        [TraceAsync]
        protected override Task TraceAsyncCore(string source, TraceEvent traceEvent, AsyncOptions asyncOptions)
        {
            // The formatter is resolved on every call, so reassigning Formatter takes effect on
            // the next event, and a null Formatter falls back to DefaultFormatter.
            return TraceAsyncCore(source, traceEvent, (Formatter ?? DefaultFormatter)(source, traceEvent, OutputOptions),
                asyncOptions);
        }

        /// <inheritdoc/>
        protected override void TraceCore(string source, TraceEvent traceEvent)
        {
            TraceCore(source, traceEvent, (Formatter ?? DefaultFormatter)(source, traceEvent, OutputOptions));
        }
    }
}
