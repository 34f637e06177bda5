using SolteLio.IO;
using SolteLio.Messaging.Diagnostics;
using SolteLio.Messaging.Modules.SoftwareInformation.Service;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Threading.Tasks;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;
using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using PostSharp.Extensibility;

namespace SolteLio.Messaging.Modules.SoftwareInformation.Protocol
{
    /// <summary>
    /// Behaviour within a stream to receive software identification information.
    /// </summary>
    [HasInheritedAttribute]
    public class SoftwareInfoReceiver : XProtocolReceiver
    {
        /// <inheritdoc />
        public override XElement StreamFeature { get; } = new XSoftwareInfo();

        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareInfoReceiver"/> class.
        /// </summary>
        /// <param name="stream">Stream to receive from.</param>
        public SoftwareInfoReceiver(XReceiverStream stream) : base(stream)
        {
        }

        /// <inheritdoc />
        public override bool IsMandatory
        {
            get { return false; }
        }

        /// <inheritdoc />
        public override bool IsNegotiated
        {
            get { return Stream.Properties.GetValueOrDefault(SoftwareInfoProperties.IsNegotiated); }
        }

        /// <inheritdoc />
        public override bool IsRestartRequired
        {
            get { return false; }
        }

        /// <inheritdoc />
        public override bool ShouldNegotiate
        {
            get { return !IsNegotiated; }
        }

        /// <inheritdoc />
        [HasInheritedAttribute]
        public override bool IsNegotiationElement([NotNull] XElement element)
        {
            // Both the element name and the name of the inner payload must match, so queries
            // carrying other payloads go to other receivers.
            return element.Name == XQuery.XName && ((XQuery)element).RequestOrResponse.Name == XSoftwareInfo.XName;
        }

        /// <inheritdoc />
        [HasInheritedAttribute]
        protected override async Task<bool> NegotiateAsyncCore([XQuery] XElement element, AsyncOptions asyncOptions)
        {
            // Cancellation is removed so the acknowledgement is never dropped after the request
            // has been consumed.
            // Cancellation is dropped so the reply and property updates are not abandoned halfway
            // once the query is being answered.
            asyncOptions = asyncOptions.With(System.Threading.CancellationToken.None);
            var query = (XQuery)element;
            var request = (XSoftwareInfo)query.RequestOrResponse;

            // Metadata is removed from the form before it is stored, so only the identifying
            // fields are kept on the stream.
            // Metadata is stripped from the data form before the request is stored on the stream.
            request.DataForm = request.DataForm.WithoutMetadata();
            // The acknowledgement is written before the properties are stored, so a failed write
            // leaves the feature marked as not negotiated.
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
