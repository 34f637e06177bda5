/*
 * Base class for trace listeners that applies the filter, then optional redaction, before passing
 * an event to a subclass's TraceCore or TraceAsyncCore. Both public entry points check disposal
 * first and swallow every exception, so tracing never fails the caller. When redaction is enabled,
 * sensitive values are swapped for their redacted forms. This happens in the message unless it is
 * a plain string, and in each context chain entry. A new event is built only when something
 * actually changed.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;

namespace SolteLio.Diagnostics
{
    public abstract class TracerListener : DisposableObject, ITracerListener
    {
        /// <summary>
        /// A shared listener whose TraceCore does nothing, for callers that need a listener but
        /// want no output.
        /// </summary>
        public static readonly TracerListener Null = new NullListener();

        protected abstract void TraceCore([NotEmpty] string source, [NotNull] TraceEvent traceEvent);

        protected static bool DefaultFilter(string source, TraceEvent traceEvent)
        {
            return true;
        }

        /// <summary>
        /// Returns the event unchanged unless a redaction flag is set. Otherwise it builds a
        /// sensitivity mask from the personally identifiable and geo-location flags, and with
        /// neither of those the mask stays None.
        /// </summary>
        TraceEvent RedactSensitiveInformationIfRequired(TraceEvent traceEvent)
        {
            if((OutputOptions & TracerOutputOptions.RedactSensitiveInformation) == 0)
            {
                return traceEvent;
            }

            // A plain string message is not redacted itself; its context chain still is.
            var messageIsString = traceEvent.Message is string;

            var options = InformationSensitivity.None;
            if(OutputOptions.HasFlag(TracerOutputOptions.RedactPersonallyIdentifiableInformation))
            {
                options |= InformationSensitivity.PersonallyIdentifiable;
            }

            if(OutputOptions.HasFlag(TracerOutputOptions.RedactGeoLocationInformation))
            {
                options |= InformationSensitivity.GeoLocation;
            }

            object message = traceEvent.Message;
            var  propertiesRedacted = false;

            bool redacted = false;
            object value = null;
            if(!messageIsString)
            {
                (redacted, value) = SensitiveInformation.Redact(traceEvent.Message, options);
            }
            if(redacted)
            {
                message =  value;
            }
            propertiesRedacted |= redacted;            

            ContextChain contextChain = ContextChain.Empty;

            foreach(object context in traceEvent.ContextChain)
            {
                // For key-value entries only the value is checked, and when it is redacted the
                // redacted value alone takes the pair's place in the rebuilt chain.
                if(context is System.Collections.Generic.KeyValuePair<string, object> pair)
                {
                    (redacted, value) = SensitiveInformation.Redact(pair.Value, options);
                }
                else
                {
                    (redacted, value) = SensitiveInformation.Redact(context, options);
                }
                
                propertiesRedacted |= redacted;
                if(redacted)
                {
                    contextChain = contextChain.Push(value);
                }
                else
                {
                    contextChain = contextChain.Push(context);
                }
            }

            // When nothing was redacted, the original instance is returned and the rebuilt chain
            // is discarded.
            if(propertiesRedacted)
            {
                traceEvent = new TraceEventBuilder(traceEvent) { Message = message, ContextChain = contextChain }.ToEvent();
            }

            return traceEvent;
        }

        /// <summary>
        /// This default returns a faulted task, which TraceAsync swallows, so a listener without an
        /// override silently ignores asynchronous traces.
        /// </summary>
        protected virtual Task TraceAsyncCore([NotEmpty] string source, [NotNull] TraceEvent traceEvent, AsyncOptions asyncOptions)
        {
            return TaskEx.FromException(new NotSupportedException());
        }

        /// <summary>
        /// A delegate used to filter trace events by source and severity.
        /// </summary>
        /// <remarks>
        /// The default value selects all events. You can override the default instance with another predicate to further
        /// filter events of interest.
        /// </remarks>
        /// <example>
        /// For example, the following statement limits tracer events to only warnings or more severe constraints:
        /// <code><![CDATA[
        /// tracerListener.Filter = (s, t) => t.EventType <= TraceEventType.Warning;
        /// ]]></code>
        /// </example>
        public Func<string, TraceEvent, bool> Filter { get; set; }

        /// <summary>
        /// Subclasses that override TraceAsyncCore are expected to override this to report true.
        /// </summary>
        public virtual bool IsAsyncSupported => false;

        /// <summary>
        /// Gets or sets a set of <see cref="TracerOutputOptions"/> that specify which information should be emitted in
        /// the trace event.
        /// </summary>
        public TracerOutputOptions OutputOptions { get; set; }

        [SolteLio.Aspects.IgnoreSourceTrace]
        [TraceSync]
        public void Trace([NotEmpty] string source, [NotNull] TraceEvent traceEvent)
        {
            // Any exception here is discarded, whether it comes from the disposal check, the
            // filter, redaction or the subclass, so a failing listener cannot break the code being
            // traced.
            try
            {
                ThrowIfDisposed();

                // The filter runs before redaction, so it sees the original message and context
                // values.
                if((Filter ?? DefaultFilter)(source, traceEvent))
                {
                    TraceCore(source, RedactSensitiveInformationIfRequired(traceEvent));
                }
            }
            catch
            {
            }
        }

        [SolteLio.Aspects.IgnoreSourceTrace]
        [TraceSync]
        public async Task TraceAsync([NotEmpty] string source, [NotNull] TraceEvent traceEvent, AsyncOptions asyncOptions)
        {
            // Faults from the awaited core are caught here too, so the returned task always
            // completes successfully.
            try
            {
                ThrowIfDisposed();
                if((Filter ?? DefaultFilter)(source, traceEvent))
                {
                    await TraceAsyncCore(source, RedactSensitiveInformationIfRequired(traceEvent), asyncOptions).ConfigureAwait(false);
                }
            }
            catch
            {
            }
        }

        class NullListener : TracerListener
        {
            [SolteLio.Aspects.IgnoreSourceTrace]
            protected override void TraceCore(string source, TraceEvent traceEvent) { }
        }
    }
}
