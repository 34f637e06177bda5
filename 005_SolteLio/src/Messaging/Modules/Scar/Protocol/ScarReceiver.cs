/*
 * Runs the server side of a combined stream setup that takes one or two exchanges: optional
 * STARTTLS and compression first, then SASL authentication and resource binding. The constructor
 * builds the advertised feature from stream settings, and later steps check client requests
 * against it. NegotiateAsyncCore validates the incoming command and runs phase 1 (TLS, then
 * compression) if asked. After those layer switches it reads a fresh command, then runs phase 2
 * (the SASL loop, then bind). Each step records its result in Stream.Properties, and
 * ShouldNegotiate reads those flags to skip this module once any of these steps has already run.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Linq;
using SolteLio.Messaging.Modules.ResourceBinding.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol.Errors;
using SolteLio.Messaging.Modules.Starttls.Protocol;
using SolteLio.Messaging.Modules.StreamCompression.Protocol;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading.Tasks;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Scar.Protocol
{
    public class ScarReceiver : XProtocolReceiver
    {
        /// <summary>
        /// Advertised to the client and also used to validate requests later: whether STARTTLS is
        /// mandatory and which compression methods are allowed.
        /// </summary>
        private readonly XScarFeature _scarFeature;

        /// <inheritdoc />
        public ScarReceiver([NotNull] XReceiverStream stream) : base(stream)
        {
            // Only methods both supported and preferred are offered. With supported A and B and
            // preferred B, only B is offered. If the intersection is empty, Compression stays
            // null, so any later compress request is rejected.
            IEnumerable<string> compressionMethods = stream.SupportedCompressionMethods;

            if (stream.Settings.PreferredCompressionMethods != null)
                compressionMethods = compressionMethods.Intersect(stream.Settings.PreferredCompressionMethods);

            _scarFeature = new XScarFeature
            {
                Starttls = new XStarttls {IsRequired = stream.Settings.IsTlsRequired},
                Compression = compressionMethods.IsEmpty() ? null : new XCompression {Methods = compressionMethods},
                SaslMechanisms = stream.Settings.SaslAuthenticator.Mechanisms,
                Bind = new XBind()
            }.AsSealed();
        }

        /// <inheritdoc />
        public override bool IsMandatory => false;
        /// <inheritdoc />
        public override bool IsNegotiated => Stream.Properties.GetValueOrDefault(ScarProperties.IsNegotiated);
        /// <inheritdoc />
        public override bool IsRestartRequired => false;
        /// <inheritdoc />
        public override bool ShouldNegotiate
            => !IsNegotiated
               && !Stream.Properties.GetValueOrDefault(StarttlsProperties.IsNegotiated)
               && !Stream.Properties.GetValueOrDefault(CompressionProperties.IsNegotiated)
               && !Stream.Properties.GetValueOrDefault(SaslProperties.IsNegotiated)
               && !Stream.Properties.GetValueOrDefault(BindProperties.IsNegotiated);
        /// <inheritdoc />
        public override XElement StreamFeature => _scarFeature;

        /// <inheritdoc />
        public override bool IsNegotiationElement([NotNull] XElement element)
        {
            // Only a scar command starts this negotiation; other elements are left to other
            // receivers.
            return element.Name == XScarCommand.XName;
        }

        /// <inheritdoc />
        protected override async Task<bool> NegotiateAsyncCore(XElement element, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsNamed(nameof(element), element, XScarCommand.XName);

            // The caller's token is dropped, so the caller cannot cancel the steps below partway
            // through.
            asyncOptions = asyncOptions.With(CancellationToken.None);

            // A stream without scar support declines the negotiation instead of raising an error.
            if (!Stream.SupportsScar)
                return false;

            var scarCommand = (XScarCommand) element;

            // When TLS is mandatory, a command that omits STARTTLS is a bad-format stream error.
            if (scarCommand.Starttls == null && _scarFeature.Starttls.IsRequired)
                throw new XStreamErrorException(XStreamErrors.BadFormat);

            if (scarCommand.Starttls != null || scarCommand.Compress != null)
                await NegotiatePhase1Async(scarCommand, asyncOptions);

            // Without TLS or compression, the first command also carries phase 2.
            XElement element2 = scarCommand;

            // After a TLS or compression switch, the client must send a second scar command over
            // the new layer; that element replaces the first.
            if (scarCommand.Starttls != null || scarCommand.Compress != null)
                element2 = await Stream.ReadElementAsync(asyncOptions);

            // A null read means the peer closed the stream.
            if (element2 == null)
                throw new XStreamErrorException(XStreamErrors.Closed, true);

            scarCommand = (XScarCommand) XValidate.Stream.IsNamed(element2, XScarCommand.XName, XStreamErrors.BadFormat);

            return await NegotiatePhase2Async(scarCommand, asyncOptions);
        }

        private async Task NegotiateCompressionAsync(string method, AsyncOptions asyncOptions)
        {
            // The compressed acknowledgement is written before switching, so the client gets it
            // uncompressed; the properties are set only after the switch completes.
            await Stream.WriteElementAsync(new XCompressed(), asyncOptions);
            await Stream.CompressAsync(method, asyncOptions);
            Stream.Properties.SetValue(CompressionProperties.IsNegotiated, true);
            Stream.Properties.SetValue(CompressionProperties.Method, method);
        }

        private async Task NegotiatePhase1Async(XScarCommand scarCommand, AsyncOptions asyncOptions)
        {
            // The requested method is checked against the advertised list before any TLS switch,
            // so a bad request fails before anything is written.
            if (scarCommand.Compress != null
                && (_scarFeature.Compression == null || !_scarFeature.Compression.Methods.Contains(scarCommand.Compress.Method)))
                throw new XStreamErrorException(XStreamErrors.BadFormat);

            // TLS is always set up before compression when both are requested.
            if (scarCommand.Starttls != null)
                await NegotiateStartlsAsync(asyncOptions);

            if (scarCommand.Compress != null)
                await NegotiateCompressionAsync(scarCommand.Compress.Method, asyncOptions);
        }

        private async Task<bool> NegotiatePhase2Async(XScarCommand scarCommand, AsyncOptions asyncOptions)
        {
            // Phase 2 needs both SASL auth and bind in the same command; either one missing is a
            // bad-format stream error.
            if (scarCommand.SaslAuth == null || scarCommand.Bind == null)
                throw new XStreamErrorException(XStreamErrors.BadFormat);

            // The client's claimed From is used as the identity that NegotiateSaslAsync passes to
            // CreateChallenger.
            Stream.ToInternal = scarCommand.From;

            if (!await NegotiateSaslAsync(scarCommand.SaslAuth, asyncOptions))
                return false;

            // These values come from the SASL properties or earlier stream state; if they are
            // absent, the defaults are passed to the bind provider.
            var applicationId = Stream.Properties.GetValueOrDefault(SaslProperties.ApplicationId);
            var deviceId = Stream.Properties.GetValueOrDefault(SaslProperties.DeviceId);
            var remoteIPAddress = Stream.Properties.GetValueOrDefault(XStreamProperties.RemoteIPAddress);
            var to = (XAccountId) Stream.To;

            // An empty or null resource binds the bare account id; otherwise the account id
            // extended by ToFull with the requested resource is bound.
            var bindId =
                string.IsNullOrEmpty(scarCommand.Bind.Resource)
                    ? await Stream.Settings.BindProvider.BindAsync(to, applicationId, deviceId, remoteIPAddress, asyncOptions)
                    : await Stream.Settings.BindProvider.BindAsync(to.ToFull(scarCommand.Bind.Resource), applicationId, deviceId, remoteIPAddress, asyncOptions);

            Stream.Properties.SetValue(BindProperties.BoundId, bindId);

            // The bound id is sent back to the client before the bind is marked as negotiated.
            await Stream.WriteElementAsync(new XBind {Id = bindId}, asyncOptions);
            Stream.Properties.SetValue(BindProperties.IsNegotiated, true);

            // From here on, the stream's identity is the bound id.
            Stream.ToInternal = bindId;

            return true;
        }

        private async Task<bool> NegotiateSaslAsync(XSaslAuth auth, AsyncOptions asyncOptions)
        {
            // Declared outside the loop because the challenger that succeeded supplies the
            // mechanism, expiry and ids recorded afterwards.
            ISaslChallenger challenger;
            XElement element;
            
            // Each pass uses a new challenger; the outer loop repeats only when the client sends a
            // new auth mid-exchange.
            while (true)
            {
                challenger =
                    Stream.Settings.SaslAuthenticator.CreateChallenger(Stream.ToInternal, auth.Mechanism);

                // A mechanism that needs TLS on an unencrypted stream gets an encryption-required
                // error and returns false instead of throwing.
                if (challenger.IsTlsRequired && !Stream.Properties.GetValueOrDefault(XStreamProperties.IsTlsEnabled))
                {
                    await Stream.WriteElementAsync(XSaslErrors.EncryptionRequired, asyncOptions);
                    return false;
                }

                // The reply to the initial auth may already be success, in which case the inner
                // loop is skipped.
                element = await challenger.ProcessAuthAsync(auth, asyncOptions);
                await Stream.WriteElementAsync(element, asyncOptions);

                // Client elements are read until the challenger produces success.
                while (element.Name != XSaslSuccess.XName)
                {
                    element = await Stream.ReadElementAsync(asyncOptions);
                    
                    if (element == null)
                        throw new XStreamErrorException(XStreamErrors.Closed, true);

                    // A new auth restarts the exchange, possibly with a different mechanism, via
                    // the outer loop.
                    if (element.Name == XSaslAuth.XName)
                    {
                        auth = (XSaslAuth) element;
                        break;
                    }

                    if (element.Name == XSaslAbort.XName)
                    {
                        await challenger.ProcessAbortAsync((XSaslAbort) element, asyncOptions);
                        await Stream.WriteElementAsync(XSaslErrors.Aborted, asyncOptions);
                        return false;
                    }

                    // Each response goes to the challenger and its reply is written back. A
                    // failure element throws a SASL failure exception, and any other element is a
                    // bad-format stream error.
                    if (element.Name == XSaslResponse.XName)
                    {
                        element = await challenger.ProcessResponseAsync((XSaslResponse) element, asyncOptions);
                        await Stream.WriteElementAsync(element, asyncOptions);
                    }
                    else if (element.Name == XSaslFailure.XName)
                        throw new XSaslFailureException((XSaslFailure) element);
                    else
                        throw new XStreamErrorException(XStreamErrors.BadFormat);
                }

                // Tells a success apart from the break caused by a new auth.
                if (element.Name == XSaslSuccess.XName)
                    break;
            }

            // The optional values are stored only when the challenger provides them, so earlier
            // values are kept otherwise.
            Stream.Properties.SetValue(SaslProperties.IsNegotiated, true);
            Stream.Properties.SetValue(SaslProperties.Mechanism, challenger.Mechanism);
            if (challenger.Expiry != null)
                Stream.Properties.SetValue(SaslProperties.Expiry, challenger.Expiry);
            if (challenger.DeviceId != null)
                Stream.Properties.SetValue(SaslProperties.DeviceId, challenger.DeviceId);
            if (challenger.ApplicationId != null)
                Stream.Properties.SetValue(SaslProperties.ApplicationId, challenger.ApplicationId);

            // The identity established by SASL replaces the client's claimed From.
            Stream.ToInternal = challenger.To;

            return true;
        }

        private async Task NegotiateStartlsAsync(AsyncOptions asyncOptions)
        {
            // The proceed element is written before the handshake, so the client receives it
            // unencrypted. Setting IsTlsEnabled lets TLS-only SASL mechanisms pass the check in
            // NegotiateSaslAsync.
            await Stream.WriteElementAsync(new XStarttlsProceed(), asyncOptions);
            await Stream.StarttlsAsync(asyncOptions);
            Stream.Properties.SetValue(StarttlsProperties.IsNegotiated, true);
            Stream.Properties.SetValue(XStreamProperties.IsTlsEnabled, true);
        }
    }
}
