/*
 * Runs the client side of resource binding. Once SASL is marked negotiated, it sends a bind query
 * carrying the resource from the stream settings and reads a single reply. It accepts only a
 * result whose payload is a bind element. On success it flags binding as negotiated in the stream
 * properties and adopts the returned jid as the stream's FromInternal address.
 */
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading.Tasks;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.ResourceBinding.Protocol
{
    public class BindInitiator : XProtocolInitiator
    {
        public BindInitiator(XInitiatorStream stream) : base(stream)
        {
        }

        public override bool IsMandatory => true;

        public override bool IsNegotiated => Stream.Properties.GetValueOrDefault(BindProperties.IsNegotiated);

        public override bool IsRestartRequired => false;

        /// <summary>
        /// Both flags live in Stream.Properties, so this turns false after a successful run and
        /// stays false until SASL has set its own flag.
        /// </summary>
        public override bool ShouldNegotiate => !IsNegotiated && Stream.Properties.GetValueOrDefault(SaslProperties.IsNegotiated);

        public override bool IsStreamFeature([NotNull] XElement streamFeature)
        {
            return streamFeature.Name == XBind.XName;
        }

        protected override async Task<bool> NegotiateAsyncCore(XElement streamFeature, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsNamed(nameof(streamFeature), streamFeature, XBind.XName);
            // The caller's cancellation is dropped, so once the request is written the read of its
            // reply cannot be abandoned halfway.
            asyncOptions = asyncOptions.With(CancellationToken.None);

            var query = XBind.Build.Request(Stream.Settings.BindResource);
            await Stream.WriteElementAsync(query, asyncOptions);

            var element = await Stream.ReadElementAsync(asyncOptions);
            // A null read means the stream ended before any reply, which is reported as a
            // closed-stream error.
            if (element == null)
                throw new XStreamErrorException(XStreamErrors.Closed, true);

            if (!((XStanza)XValidate.Stream.IsStanza(element)).IsQuery)
                throw new XStreamErrorException(XStreamErrors.BadFormat);

            var stanza = (XQuery)element;
            // An error reply becomes a stanza error, while any other non-result type, or a payload
            // that is not bind, is a bad-format stream error.
            if (stanza.IsError)
                throw new XStanzaErrorException(stanza.Error);
            if (!stanza.IsResult)
                throw new XStreamErrorException(XStreamErrors.BadFormat);

            XValidate.Stream.IsNamed(stanza.RequestOrResponse, XBind.XName, XStreamErrors.BadFormat);
            var bind = (XBind)stanza.RequestOrResponse;

            // Reached only after every check above passed.
            Stream.Properties.SetValue(BindProperties.IsNegotiated, true);
            Stream.FromInternal = bind.Id;
            return true;
        }
    }
}
