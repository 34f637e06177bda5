/*
 * Publishes this side's software information to the remote peer during stream feature negotiation.
 * When the peer advertises the softwareinfo feature, it writes a query request carrying the stored
 * information and reads one element back, accepting only a result query. Success is recorded in
 * the stream's IsNegotiated property, and IsNegotiated and ShouldNegotiate read that property
 * back, so the exchange is skipped once it has succeeded. The feature is optional and needs no
 * stream restart.
 */
using SolteLio.IO;
using SolteLio.Messaging.Diagnostics;
using SolteLio.Messaging.Modules.SoftwareInformation.Service;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading.Tasks;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using PostSharp.Extensibility;

namespace SolteLio.Messaging.Modules.SoftwareInformation.Protocol
{
    /// <summary>
    /// Behaviour within a stream to publish software identification information.
    /// </summary>
    [HasInheritedAttribute]
    public class SoftwareInfoInitiator : XProtocolInitiator
    {
        /// <summary>
        /// Software information to publish.
        /// </summary>
        private readonly XSoftwareInfo _softwareInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareInfoInitiator"/> class.
        /// </summary>
        /// <param name="softwareInfo">Software information to publish.</param>
        /// <param name="stream">Stream to publish to.</param>
        public SoftwareInfoInitiator([NotNull] XSoftwareInfo softwareInfo, XInitiatorStream stream) : base(stream)
        {
            // Kept for the life of the instance and sent unchanged on each negotiation attempt.
            _softwareInfo = softwareInfo;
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
        public override bool IsStreamFeature([NotNull] XElement streamFeature)
        {
            return streamFeature.Name == XSoftwareInfo.XName;
        }

        /// <inheritdoc />
        protected override async Task<bool> NegotiateAsyncCore(XElement streamFeature, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsNamed("streamFeature", streamFeature, XSoftwareInfo.XName);
            // Cancellation is replaced with none, so once the request is written its reply is
            // always read and is not left unconsumed on the stream.
            asyncOptions = asyncOptions.With(CancellationToken.None);

            var request = XSoftwareInfo.Build.PublishRequest(_softwareInfo);
            await Stream.WriteElementAsync(request, asyncOptions);
            // A null read means the peer closed the stream, which is reported as a remote Closed
            // stream error instead of being returned as a null response.
            var response = await Stream.ReadElementAsync(asyncOptions)
                           ?? throw new XStreamErrorException(XStreamErrors.Closed, isRemote: true);

            // The reply must be a query stanza. An error query throws a stanza error carrying the
            // peer's error, and any other non-result type throws BadFormat.
            var stanza = (XStanza)XValidate.Stream.IsStanza(response);
            if (!stanza.IsQuery) throw new XStreamErrorException(XStreamErrors.BadFormat);
            var query = (XQuery)response;
            if (query.IsError) throw new XStanzaErrorException(query.Error);
            if (!query.IsResult)
                throw new XStreamErrorException(XStreamErrors.BadFormat);

            // The flag is set only after a result reply, so any exception above leaves the feature
            // not negotiated and ShouldNegotiate still true.
            Stream.Properties.SetValue(SoftwareInfoProperties.IsNegotiated, true);
            return true;
        }
    }
}
