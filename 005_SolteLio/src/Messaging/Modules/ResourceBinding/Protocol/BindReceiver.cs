/*
 * Runs the server side of resource binding: it advertises a bind feature and answers the client's
 * bind query by asking the BindProvider from the stream settings for a bound id. The provider
 * receives the account from Stream.To plus the application id, device id and remote IP address
 * stored in the stream properties. The bound id is stored, returned in a result reply, and then
 * adopted as ToInternal.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.ResourceBinding.Protocol
{
    public class BindReceiver : XProtocolReceiver
    {
        /// <summary>
        /// Built once and sealed, then shared as the advertised feature by every receiver instance.
        /// </summary>
        static readonly XElement StreamFeatureField = new XBind().AsSealed();

        public BindReceiver(XReceiverStream stream) : base(stream)
        {
        }

        public override bool IsMandatory => true;

        public override bool IsNegotiated => Stream.Properties.GetValueOrDefault(BindProperties.IsNegotiated);

        public override bool IsRestartRequired => false;

        public override bool ShouldNegotiate => !IsNegotiated && Stream.Properties.GetValueOrDefault(SaslProperties.IsNegotiated);

        public override XElement StreamFeature => StreamFeatureField;

        public override bool IsNegotiationElement([NotNull] XElement element)
        {
            // The && lets the cast run only for query elements, so any other element returns false
            // without being cast.
            return element.Name == XQuery.XName && ((XQuery)element).RequestOrResponse.Name == XBind.XName;
        }

        protected override async Task<bool> NegotiateAsyncCore([XQuery] XElement element, AsyncOptions asyncOptions)
        {
            // Cancellation is dropped so the caller cannot stop the exchange between binding and
            // replying.
            asyncOptions = asyncOptions.With(CancellationToken.None);

            var query = (XQuery)element;
            var bind = (XBind)query.RequestOrResponse;

            var serverId = Stream.Properties.GetValueOrDefault(SaslProperties.ApplicationId);
            var deviceId = Stream.Properties.GetValueOrDefault(SaslProperties.DeviceId);
            var ipAddress = Stream.Properties.GetValueOrDefault(XStreamProperties.RemoteIPAddress);
            var accountId = (XAccountId)Stream.To;

            XAccountResourceId id;
            // A null or empty requested resource passes the bare account id; otherwise ToFull
            // combines the account with the requested resource.
            if (string.IsNullOrEmpty(bind.Resource))
                id = await Stream.Settings.BindProvider.BindAsync(accountId, serverId, deviceId, ipAddress, asyncOptions);
            else
                id = await Stream.Settings.BindProvider.BindAsync(accountId.ToFull(bind.Resource), serverId, deviceId, ipAddress, asyncOptions);

            // BoundId is stored before the reply is written, while IsNegotiated is set only after
            // the write returns, so a failed write leaves the id recorded but binding unmarked.
            Stream.Properties.SetValue(BindProperties.BoundId, id);

            var response = query.ToResult(new XBind(){Id = id});
            await Stream.WriteElementAsync(response, asyncOptions);

            Stream.Properties.SetValue(BindProperties.IsNegotiated, true);
            Stream.ToInternal = id;

            return true;
        }
    }
}
