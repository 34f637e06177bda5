/*
 * Passes each formatted trace message to a System.Diagnostics DefaultTraceListener, converting the
 * event type by cast and locking around the call when the listener is not thread-safe. The
 * listener is owned by this instance and disposed with it.
 */
namespace SolteLio.Diagnostics
{
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading;
    using SolteLio.Validation;

    /// <summary>
    /// An <see cref="ITracerListener"/> that logs using <see cref="System.Diagnostics.TraceSource"/>.
    /// </summary>
    public class SystemTracerListener
        : FormattedTracerListener
    {
        private readonly DefaultTraceListener _listener = new DefaultTraceListener();

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemTracerListener"/> class.
        /// </summary>
        public SystemTracerListener()
        {
            // DateTime, Timestamp, causal chain and exception are included in the formatted text
            // by default.
            OutputOptions =
                TracerOutputOptions.CausalChain |
                TracerOutputOptions.DateTime |
                TracerOutputOptions.Timestamp |
                TracerOutputOptions.Exception;
        }

        /// <summary>
        /// Called before this instance is disposed.
        /// </summary>
        protected override void OnDisposing()
        {
            using (_listener)
            {
            }
            base.OnDisposing();
        }

        [SourceAspect]
        [SuppressTracing]
        [SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Marked for aspect processing.")]
        [SuppressMessage("Blocker Code Smell", "S1185:Overriding members should do more than simply call the same member in the base class", Justification = "Marked for aspect processing.")]
        [SuppressMessage("Microsoft.Quality", "CA1062:Validate arguments of public methods", Justification = "Marked for aspect processing.")]
        protected override void TraceCore(
            [NotEmpty] string source,
            [NotNull] TraceEvent traceEvent,
            [NotEmpty] string formattedMessage)
        {
            Requires.NotEmpty(source, nameof(source));
            Requires.NotNull(traceEvent, nameof(traceEvent));
            Requires.NotEmpty(formattedMessage, nameof(formattedMessage));

            // Captures per-call context for the listener.
            var traceEventCache = new TraceEventCache();
            // The lock is taken on the listener itself. The same check in finally decides whether
            // to exit it.
            if (!_listener.IsThreadSafe)
            {
                Monitor.Enter(_listener);
            }

            try
            {
                // The cast relies on the numeric values of the tracer's event types matching
                // System.Diagnostics.TraceEventType. The event id is always 0.
                _listener.TraceEvent(
                    traceEventCache,
                    source,
                    (System.Diagnostics.TraceEventType)traceEvent.EventType,
                    0,
                    formattedMessage);

                // Flushes only when Trace.AutoFlush is on.
                if (System.Diagnostics.Trace.AutoFlush)
                {
                    _listener.Flush();
                }
            }
            finally
            {
                if (!_listener.IsThreadSafe)
                {
                    Monitor.Exit(_listener);
                }
            }
        }
    }
}
