/*
 * Holds one trace record with a fixed set of values: the event type, the message, where and when
 * it happened, the causal and context chains, the types involved, and an optional exception.
 * Instances are built through TraceEventBuilder, because the constructor is internal. Null chains
 * and a null format provider are replaced with defaults at construction, and GetFormattedMessage
 * renders the message with the stored provider.
 */
#region Using Directives
using System;
using System.Globalization;
using PostSharp.Patterns.Contracts;
#endregion Using Directives

namespace SolteLio.Diagnostics
{
    /// <summary>
    /// An immutable <see cref="TraceEvent"/>.
    /// </summary>
    public class TraceEvent
    {
        #region Constructors
        /// <summary>
        /// Internal, so TraceEventBuilder.ToEvent is the public way to make an event.
        /// </summary>
        internal TraceEvent(
            TraceEventType eventType,
            [NotNull] object message,
            TraceLocation? location,
            CausalChain? causalChain,
            ContextChain? contextChain,
            DateTime dateTime,
            TimeSpan timestamp,
            Type? tracerType,
            Type? instanceType,
            Exception? exception,
            IFormatProvider? formatProvider)
        {
            // Message is the only required argument, and a null message fails here.
            Validate.Argument.IsNotNull(nameof(message), message);

            EventType = eventType;
            Message = message;
            Location = location;
            // Null chains become Empty, so readers never need to null-check CausalChain or
            // ContextChain.
            CausalChain = causalChain ?? CausalChain.Empty;
            ContextChain = contextChain ?? ContextChain.Empty;
            DateTime = dateTime;
            Timestamp = timestamp;
            TracerType = tracerType;
            InstanceType = instanceType;
            Exception = exception;
            // A null provider falls back to the culture current on this thread when the event is
            // built, not when it is formatted.
            FormatProvider = formatProvider ?? CultureInfo.CurrentCulture;
        }
        #endregion Constructors

        #region Properties
        public CausalChain CausalChain { get; }
        public ContextChain ContextChain { get; }
        public DateTime DateTime { get; }
        public TraceEventType EventType { get; }
        public Exception? Exception { get; }
        public IFormatProvider FormatProvider { get; }
        public Type? InstanceType { get; }
        public TraceLocation? Location { get; }
        public Object Message { get; }
        public TimeSpan Timestamp { get; }
        public Type? TracerType { get; }
        #endregion Properties

        #region Methods
        #region Public Members
        /// <summary>
        /// An IFormattable message, such as the FormattableString causes from TraceAsyncBase, is
        /// rendered with FormatProvider. Any other message uses its own ToString.
        /// </summary>
        public String GetFormattedMessage()
        {
            if (Message is IFormattable formattableMessage)
            {
                return formattableMessage.ToString(null, FormatProvider);
            }
            return Message.ToString()!;
        }
        #endregion Public Members
        #endregion Methods
    }
}
