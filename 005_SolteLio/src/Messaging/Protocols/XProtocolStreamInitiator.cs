using System;
using System.Xml.Linq;
using System.Threading.Tasks;

using SolteLio.Annotations;
using SolteLio.Threading.Tasks;
using SolteLio.Messaging.Streams;

namespace SolteLio.Messaging.Protocols
{
    /// <summary>
    /// Base for one optional feature the initiating side of a stream negotiates after the peer
    /// advertises it. Each instance is bound to one stream for its lifetime.
    /// </summary>
    public abstract class XProtocolInitiator
    {
        #region -- Constructor --

        /// <summary>
        /// Initializes a new instance of the <see cref="XProtocolInitiator"/> class.
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="stream"/> is <see langword="null"/>.</exception>
        protected XProtocolInitiator(
            [NotNull] XInitiatorStream stream)
        {
            Argument.IsNotNull(stream, nameof(stream));

            Stream = stream;
        }

        #endregion
        #region -- Public Properties --

        public abstract bool IsMandatory { get; }

        public abstract bool IsNegotiated { get; }

        public abstract bool IsRestartRequired { get; }

        public abstract bool ShouldNegotiate { get; }

        #endregion

        #region -- Protected Properties --

        protected XInitiatorStream Stream { get; }

        #endregion

        #region -- Public Methods --

        /// <summary>
        /// Checks both arguments before dispatching, so NegotiateAsyncCore overrides can assume
        /// non-null input. A null argument throws ArgumentNullException synchronously rather than
        /// through the returned task.
        /// </summary>
        public Task<bool> NegotiateAsync([NotNull] XElement streamFeature, AsyncOptions asyncOptions)
        {
            Argument.IsNotNull(streamFeature, nameof(streamFeature));
            Argument.IsNotNull(asyncOptions, nameof(asyncOptions));

            return NegotiateAsyncCore(streamFeature, asyncOptions);
        }

        /// <summary>
        /// Lets the caller pick which advertised feature element this initiator handles before
        /// calling NegotiateAsync with it.
        /// </summary>
        public abstract bool IsStreamFeature(XElement streamFeature);

        #endregion

        #region -- Protected Methods --

        protected abstract Task<bool> NegotiateAsyncCore(XElement streamFeature, AsyncOptions asyncOptions);

        #endregion
    }

    /// <summary>
    /// Builds one initiator per stream, so initiator state is never shared between streams.
    /// </summary>
    public abstract class XProtocolInitiatorProvider
    {
        #region -- Public Methods --

        /// <summary>
        /// Wraps a factory delegate as a provider; the delegate is called once for each Create
        /// call.
        /// </summary>
        public static XProtocolInitiatorProvider Function([NotNull] Func<XInitiatorStream, XProtocolInitiator> function)
        {
            Argument.IsNotNull(function, nameof(function));

            return new FunctionProvider(function);
        }

        #endregion

        #region -- Public Abstract Methods --

        public abstract XProtocolInitiator Create([NotNull] XInitiatorStream stream);

        #endregion

        #region -- FunctionProvider --

        private class FunctionProvider : XProtocolInitiatorProvider
        {
            #region -- Constructor --

            public FunctionProvider([NotNull] Func<XInitiatorStream, XProtocolInitiator> function)
            {
                Argument.IsNotNull(function, nameof(function));

                _function = function;
            }

            #endregion

            #region -- Public Methods --

            public override XProtocolInitiator Create([NotNull] XInitiatorStream stream)
            {
                Argument.IsNotNull(stream, nameof(stream));

                // The delegate's result is returned as is, including null.
                return _function(stream);
            }

            #endregion

            #region -- Private Fields --

            private readonly Func<XInitiatorStream, XProtocolInitiator> _function;

            #endregion
        }
        #endregion
    }
}
