/*
 * Answers keepalive negotiation on the receiving side of a stream. The constructor builds a sealed
 * keepalive feature from the configured minimum and maximum intervals and advertises it. When the
 * peer then sends a keepalive query, NegotiateAsyncCore checks the requested interval against
 * those bounds and replies with a result or a not-acceptable error. On acceptance it starts
 * keepalives and sets the shared IsNegotiated flag.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Messaging.Streams;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.WhitespaceKeepalives.Protocol
{
    public class KeepaliveReceiver : XProtocolReceiver
    {
        private readonly XKeepalive _keepalive;

        public KeepaliveReceiver([NotNull] XReceiverStream stream)
            : base(stream)
        {
            _keepalive = new XKeepalive();
            if (stream.Settings.MinKeepaliveInterval != null)
            {
                // Intervals are truncated to whole seconds: 90.9 seconds becomes 90.
                _keepalive.Min = (int) stream.Settings.MinKeepaliveInterval.Value.TotalSeconds;
            }
            if (stream.Settings.MaxKeepaliveInterval != null)
            {
                _keepalive.Max = (int) stream.Settings.MaxKeepaliveInterval.Value.TotalSeconds;
            }
            // Sealed only after both bounds are set; this same instance is then returned by
            // StreamFeature.
            _keepalive = _keepalive.AsSealed();
        }

        public override bool IsMandatory
        {
            get { return false; }
        }

        public override bool IsNegotiated
        {
            get { return Stream.Properties.GetValueOrDefault(KeepaliveProperties.IsNegotiated); }
        }

        public override bool IsRestartRequired
        {
            get { return false; }
        }

        public override bool ShouldNegotiate
        {
            get { return !IsNegotiated && Stream.Settings.IsKeepaliveAllowed; }
        }

        public override XElement StreamFeature
        {
            get { return _keepalive; }
        }

        public override bool IsNegotiationElement([NotNull] XElement element)
        {
            // Matches only a query whose request or response payload is a keepalive element.
            return element.Name == XQuery.XName && ((XQuery) element).RequestOrResponse.Name == XKeepalive.XName;
        }

        protected override async Task<bool> NegotiateAsyncCore([XQuery] XElement element, AsyncOptions asyncOptions)
        {
            asyncOptions = asyncOptions.With(CancellationToken.None);

            if (!Stream.SupportsKeepalives)
            {
                return false;
            }

            var query = (XQuery) element;
            var clientKeepalive = (XKeepalive) query.RequestOrResponse;
            // A null bound makes its lifted comparison false, so that bound imposes no limit. With
            // Min 30 and Max 300, a request of 10 or 400 is refused and 60 is accepted. A request
            // without an interval is always refused.
            if (clientKeepalive.Interval == null ||
                (clientKeepalive.Interval < _keepalive.Min || clientKeepalive.Interval > _keepalive.Max))
            {
                await Stream.WriteElementAsync(query.ToError(XStanzaErrors.NotAcceptable), asyncOptions);

                return false;
            }

            // The result is written before keepalives start, so the peer receives the acceptance
            // first.
            await Stream.WriteElementAsync(query.ToResult(), asyncOptions);

            await Stream.KeepaliveAsync(TimeSpan.FromSeconds(clientKeepalive.Interval.Value), asyncOptions);

            Stream.Properties.SetValue(KeepaliveProperties.IsNegotiated, true);

            return true;
        }
    }
}
