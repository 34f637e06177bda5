/*
 * Handles the receiving side of starttls negotiation. It advertises the starttls feature, marked
 * required when the stream settings demand TLS. When the peer sends starttls, it replies with
 * proceed and upgrades the stream to TLS. Negotiation is offered only while TLS is off and neither
 * this feature nor SASL has been negotiated. After success the stream must restart, and two stream
 * properties record the upgrade.
 */
using SolteLio.IO;
using SolteLio.Messaging.Diagnostics;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Net;
using SolteLio.Threading.Tasks;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using PostSharp.Extensibility;

namespace SolteLio.Messaging.Modules.Starttls.Protocol
{
    /// <summary>
    /// Behaviour for the receiver in the Starttls feature negotiation.
    /// </summary>
    [HasInheritedAttribute]
    public class StarttlsReceiver : XProtocolReceiver
    {
        /// <summary>
        /// Stanza used in negotiation.
        /// </summary>
        private readonly XStarttls _streamFeature;

        /// <summary>
        /// Initializes a new instance of the <see cref="StarttlsReceiver"/> class.
        /// </summary>
        /// <param name="stream">Stream to negotiate on.</param>
        public StarttlsReceiver([NotNull] XReceiverStream stream)
            : base(stream)
        {
            // The required child is added only when the settings require TLS, and IsMandatory
            // reads it back from this element, so the advertised feature and the mandatory flag
            // always agree.
            _streamFeature = new XStarttls
            {
                IsRequired = stream.Settings.IsTlsRequired
            };
        }

        /// <inheritdoc />
        public override bool IsMandatory
        {
            get { return _streamFeature.IsRequired; }
        }

        /// <inheritdoc />
        public override bool IsNegotiated
        {
            get { return Stream.Properties.GetValueOrDefault(StarttlsProperties.IsNegotiated); }
        }

        /// <inheritdoc />
        public override bool IsRestartRequired
        {
            get { return true; }
        }

        /// <inheritdoc />
        public override bool ShouldNegotiate
        {
            get
            {
                // All three conditions must hold. For example, once SASL has been negotiated this
                // returns false even though TLS is still off.
                return !IsNegotiated &&
                       !Stream.Properties.GetValueOrDefault(XStreamProperties.IsTlsEnabled) &&
                       !Stream.Properties.GetValueOrDefault(SaslProperties.IsNegotiated);
            }
        }

        /// <inheritdoc />
        public override XElement StreamFeature
        {
            get { return _streamFeature; }
        }

        /// <inheritdoc />
        [HasInheritedAttribute]
        public override bool IsNegotiationElement([NotNull] XElement element)
        {
            return element.Name == XStarttls.XName;
        }

        /// <inheritdoc />
        protected override async Task<bool> NegotiateAsyncCore(XElement element, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsNamed("element", element, XStarttls.XName);
            // Cancellation is removed so that once proceed has been written, the TLS upgrade
            // always runs and the two sides stay in step.
            asyncOptions = asyncOptions.With(CancellationToken.None);

            // If the stream cannot do TLS, this returns false without writing anything, and both
            // properties stay unset.
            if (!Stream.SupportsStarttls)
                return false;

            var proceed = new XStarttlsProceed();
            // Proceed is written before the upgrade because the peer begins the handshake only
            // after receiving it.
            await Stream.WriteElementAsync(proceed, asyncOptions);
            await Stream.StarttlsAsync(asyncOptions);

            // These are set only after StarttlsAsync completes, so a failed handshake leaves both
            // unset. IsTlsEnabled also keeps ShouldNegotiate false after the restart.
            Stream.Properties.SetValue(StarttlsProperties.IsNegotiated, true);
            Stream.Properties.SetValue(XStreamProperties.IsTlsEnabled, true);

            return true;
        }
    }
}
