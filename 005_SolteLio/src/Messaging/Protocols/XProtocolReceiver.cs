/*
 * Defines the receiving side of stream feature negotiation. A concrete receiver is built around
 * one XReceiverStream, reports whether its feature is mandatory, negotiated, should be negotiated
 * and needs a stream restart, and advertises the feature element to send. When an element arrives,
 * the receiver claims it through IsNegotiationElement and then handles it through NegotiateAsync.
 * XProtocolReceiverProvider builds one receiver per stream, either by subclassing or by wrapping a
 * delegate with Function.
 */
using System;
using System.Xml.Linq;
using System.Threading.Tasks;

using SolteLio.Messaging;
using SolteLio.Annotations;
using SolteLio.Messaging.Streams;
using SolteLio.Threading.Tasks;
using static Validate;

namespace SolteLio.Messaging.Protocols
{
    /// <summary>
    /// Subclasses supply the flags and negotiation logic; this base only holds the stream and
    /// checks arguments.
    /// </summary>
    public abstract class XProtocolReceiver
    {
        #region -- Constructor --

        /// <summary>
        /// Initializes a new instance of the <see cref="XProtocolReceiver"/> class.
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="stream"/> is <see langword="null"/>.</exception>
        protected XProtocolReceiver(
            [NotNull] XReceiverStream stream)
        {
            // A null stream fails here, so subclasses and NegotiateAsyncCore can use Stream
            // without checking it.
            Argument.IsNotNull(stream, nameof(stream));

            Stream = stream;
        }

        #endregion
        #region -- Public Properties --

        public abstract bool IsMandatory { get; }

        public abstract bool IsNegotiated { get; }

        public abstract bool IsRestartRequired { get; }

        public abstract bool ShouldNegotiate { get; }

        /// <summary>
        /// The element this receiver advertises for its feature.
        /// </summary>
        public abstract XElement StreamFeature { get; }

        #endregion

        #region -- Protected Properties --

        protected XReceiverStream Stream { get; }

        #endregion

        #region -- Public Methods --

        /// <summary>
        /// Checks both arguments once here and then defers to NegotiateAsyncCore, so overrides get
        /// non-null input. The Task&lt;bool&gt; result comes directly from the override.
        /// </summary>
        public Task<bool> NegotiateAsync([NotNull] XElement element, AsyncOptions asyncOptions)
        {
            Argument.IsNotNull(element, nameof(element));
            Argument.IsNotNull(asyncOptions, nameof(asyncOptions));

            return NegotiateAsyncCore(element, asyncOptions);
        }

        /// <summary>
        /// Tells whether an incoming element belongs to this receiver's negotiation, so it can be
        /// routed here before NegotiateAsync is called.
        /// </summary>
        public abstract bool IsNegotiationElement(XElement element);

        #endregion

        #region -- Protected Methods --

        protected abstract Task<bool> NegotiateAsyncCore(XElement element, AsyncOptions asyncOptions);

        #endregion
    }

    public abstract class XProtocolReceiverProvider
    {
        #region -- Public Methods --

        /// <summary>
        /// Wraps a factory delegate as a provider, so a receiver type can be registered without
        /// writing a provider subclass.
        /// </summary>
        public static XProtocolReceiverProvider Function([NotNull] Func<XReceiverStream, XProtocolReceiver> function)
        {
            Argument.IsNotNull(function, nameof(function));

            return new FunctionProvider(function);
        }

        #endregion

        #region -- Public Abstract Methods --

        public abstract XProtocolReceiver Create([NotNull] XReceiverStream stream);

        #endregion

        #region -- FunctionProvider --

        private class FunctionProvider : XProtocolReceiverProvider
        {
            #region -- Constructor --

            public FunctionProvider([NotNull] Func<XReceiverStream, XProtocolReceiver> function)
            {
                Argument.IsNotNull(function, nameof(function));

                _function = function;
            }

            #endregion

            #region -- Public Methods --

            /// <summary>
            /// Rejects a null stream before calling the delegate, then returns whatever the
            /// delegate builds, unchanged.
            /// </summary>
            public override XProtocolReceiver Create([NotNull] XReceiverStream stream)
            {
                Argument.IsNotNull(stream, nameof(stream));

                return _function(stream);
            }

            #endregion

            #region -- Private Fields --

            private readonly Func<XReceiverStream, XProtocolReceiver> _function;

            #endregion
        }
        #endregion
    }
}
