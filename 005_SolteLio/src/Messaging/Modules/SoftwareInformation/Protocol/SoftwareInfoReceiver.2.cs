using System;
using System.Xml.Linq;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Modules.SoftwareInformation.Protocol
{
    public class SoftwareInfoReceiver : XProtocolReceiver
    {
        public override bool IsMandatory => false;

        public override bool IsNegotiated
        {
            get;
        }

        public override bool IsRestartRequired => false;

        public override System.Xml.Linq.XElement StreamFeature
        {
            get;
        }

        public override bool ShouldNegotiate
        {
            get;
        }

        protected async override System.Threading.Tasks.Task<bool> NegotiateAsyncCore([XQuery] XElement element, AsyncOptions asyncOptions)
        {
            // Cancellation is dropped so the reply and property updates are not abandoned halfway
            // once the query is being answered.
            asyncOptions = asyncOptions.With(System.Threading.CancellationToken.None);
            var query = (XQuery)element;
            var request = (XSoftwareInfo)query.RequestOrResponse;
            // Metadata is stripped from the data form before the request is stored on the stream.
            request.DataForm = request.DataForm.WithoutMetadata();
            // The result is sent before the properties change, so a failed write leaves the stream
            // marked as not negotiated.
            await Stream.WriteElementAsync(query.ToResult(), asyncOptions)
                .ConfigureAwait(false);

            // Update the stream negotiation properties.
            Stream.Properties.SetValue(SoftwareInfoProperties.SoftwareInfo, request);
            // Set last so IsNegotiated only reads true once the software details are stored.
            Stream.Properties.SetValue(SoftwareInfoProperties.IsNegotiated, true);
            return true;
        }
    }
}
