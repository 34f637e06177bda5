/*
 * Negotiates whitespace keepalives from the initiating side of a stream. It runs when the peer
 * advertises a keepalive feature and local settings hold a preferred interval. NegotiateAsyncCore
 * clamps that interval to the peer's advertised bounds, sends it as a query and waits for a
 * result. It then starts keepalives on the stream and records success in the shared IsNegotiated
 * property, which KeepaliveReceiver reads under the same key. Negotiation is optional and needs no
 * stream restart.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading.Tasks;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.WhitespaceKeepalives.Protocol
{
    public class KeepaliveInitiator : XProtocolInitiator
    {
        public KeepaliveInitiator(XInitiatorStream stream)
            : base(stream)
        {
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
            // Stays true until negotiation succeeds, so a failed attempt can be retried; with no
            // preferred interval there is nothing to request.
            get { return !IsNegotiated && Stream.Settings.PreferredKeepaliveInterval != null; }
        }

        public override bool IsStreamFeature([NotNull] XElement streamFeature)
        {
            return streamFeature.Name == XKeepalive.XName;
        }

        protected override async Task<bool> NegotiateAsyncCore(XElement streamFeature, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsNamed("streamFeature", streamFeature, XKeepalive.XName);
            // Replaces the caller's cancellation token with CancellationToken.None, so the
            // exchange cannot be cut off between request and reply.
            asyncOptions = asyncOptions.With(CancellationToken.None);

            if (!Stream.SupportsKeepalives)
            {
                return false;
            }

            if (Stream.Settings.PreferredKeepaliveInterval == null)
            {
                return false;
            }

            // adjust interval to both peer's (optional) limits
            var serverKeepalive = (XKeepalive) streamFeature;
            // Clamping example: a preferred 20s with Min 30 becomes 30s, and a preferred 600s with
            // Max 300 becomes 300s. A null bound imposes no limit, and when Min exceeds Max the
            // Max check runs last and wins.
            var interval = Stream.Settings.PreferredKeepaliveInterval.Value;
            if (serverKeepalive.Min != null && interval.TotalSeconds < serverKeepalive.Min)
            {
                interval = TimeSpan.FromSeconds(serverKeepalive.Min.Value);
            }
            if (serverKeepalive.Max != null && interval.TotalSeconds > serverKeepalive.Max)
            {
                interval = TimeSpan.FromSeconds(serverKeepalive.Max.Value);
            }

            var request = XKeepalive.Build.Request(interval);

            await Stream.WriteElementAsync(request, asyncOptions);

            // read response
            var element = await Stream.ReadElementAsync(asyncOptions);
            // A null read means the stream ended before the reply arrived.
            if (element == null)
            {
                throw new XStreamErrorException(XStreamErrors.Closed, isRemote: true);
            }

            var stanza = (XStanza) XValidate.Stream.IsStanza(element);
            if (!stanza.IsQuery)
            {
                throw new XStreamErrorException(XStreamErrors.BadFormat);
            }

            var query = (XQuery) element;
            if (query.IsError)
            {
                throw new XStanzaErrorException(query.Error);
            }
            if (!query.IsResult /* also implying request */)
            {
                throw new XStreamErrorException(XStreamErrors.BadFormat);
            }

            // The flag is set only after keepalives start, so if KeepaliveAsync throws,
            // IsNegotiated stays false.
            await Stream.KeepaliveAsync(interval, asyncOptions);
            Stream.Properties.SetValue(KeepaliveProperties.IsNegotiated, true);

            return true;
        }
    }
}
