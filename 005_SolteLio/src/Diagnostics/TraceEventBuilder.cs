/*
 * Gives a mutable builder for TraceEvent: set properties freely, then call ToEvent or convert
 * implicitly to get a fixed event. One constructor stamps the current UTC time, and the other
 * copies every value of an existing event so it can be changed. Chains and format provider start
 * from the same defaults TraceEvent uses for nulls.
 */
#region Using Directives
using System;
using System.Globalization;
using PostSharp.Patterns.Contracts;
#endregion

namespace SolteLio.Diagnostics
{
    /// <summary>
    /// A builder for immutable <see cref="TraceEvent"/> instances.
    /// </summary>
    public class TraceEventBuilder
    {
        #region Constructors

        /// <summary>
        /// Initializes a new mutable <see cref="TraceEventBuilder"/>.
        /// </summary>
        public TraceEventBuilder()
        {
            // Only DateTime is stamped. Timestamp stays TimeSpan.Zero and EventType its default
            // until set.
            DateTime = Time.UtcNow.UtcDateTime;
        }

        /// <summary>
        /// Initializes a new mutable <see cref="TraceEventBuilder"/> from an existing <paramref name="traceEvent"/>.
        /// </summary>
        /// <param name="traceEvent">An existing <see cref="TraceEvent"/> to build from.</param>
        public TraceEventBuilder([NotNull] TraceEvent traceEvent)
        {
            // A null event fails here before any copy.
            Validate.Argument.IsNotNull(nameof(traceEvent), traceEvent);

            // All eleven values are copied, so new TraceEventBuilder(e).ToEvent() reproduces e's
            // values.
            EventType = traceEvent.EventType;
            Message = traceEvent.Message;
            Location = traceEvent.Location;
            CausalChain = traceEvent.CausalChain;
            ContextChain = traceEvent.ContextChain;
            DateTime = traceEvent.DateTime;
            Timestamp = traceEvent.Timestamp;
            TracerType = traceEvent.TracerType;
            InstanceType = traceEvent.InstanceType;
            Exception = traceEvent.Exception;
            FormatProvider = traceEvent.FormatProvider;
        }
        #endregion Constructors

        #region Properties
        public CausalChain CausalChain { get; set; } = CausalChain.Empty;
        public ContextChain ContextChain { get; set; } = ContextChain.Empty;
        public DateTime DateTime { get; set; }
        public TraceEventType EventType { get; set; }
        public Exception? Exception { get; set; }
        public IFormatProvider FormatProvider { get; set; } = CultureInfo.CurrentCulture;
        public Type? InstanceType { get; set; }
        public TraceLocation? Location { get; set; }
        /// <summary>
        /// Nullable while building, but the TraceEvent constructor rejects a null message, so
        /// Message must be set before ToEvent.
        /// </summary>
        public Object? Message { get; set; }
        public TimeSpan Timestamp { get; set; }
        public Type? TracerType { get; set; }
        #endregion Properties

        #region Methods

        #region Public Members
        /// <summary>
        /// Each call builds a new event from the current property values; later changes to the
        /// builder don't affect events already made.
        /// </summary>
        public TraceEvent ToEvent()
        {
            return new TraceEvent(
                EventType,
                Message!,
                Location,
                CausalChain,
                ContextChain,
                DateTime,
                Timestamp,
                TracerType,
                InstanceType,
                Exception,
                FormatProvider);
        }
        #endregion Public Members

        #region Conversions
        /// <summary>
        /// Lets a builder be passed where a TraceEvent is expected. Each conversion calls ToEvent
        /// and makes a new event.
        /// </summary>
        public static implicit operator TraceEvent([NotNull] TraceEventBuilder builder)
        {
            Validate.Argument.IsNotNull(nameof(builder), builder);

            return builder.ToEvent();
        }
        #endregion Conversions
        #endregion Methods
    }
}
