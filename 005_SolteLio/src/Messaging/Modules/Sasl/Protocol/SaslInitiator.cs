/*
 * Negotiates SASL authentication on an initiator stream, but only while not yet negotiated and
 * either TLS is enabled or the settings do not require it. NegotiateAsyncCore picks a mechanism
 * both sides support, sends the responder's initial element, then loops over server replies:
 * challenges are answered through the responder, success is processed and recorded in stream
 * properties, and failure or anything else throws. The recorded IsNegotiated flag is what turns
 * ShouldNegotiate false afterwards.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Linq;
using SolteLio.Messaging.Modules.Sasl.Protocol.Errors;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Streams;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading.Tasks;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol {
    /// <summary> Implements a protocol which runs after TLS and before resource binding. </summary>
    public class SaslInitiator: XProtocolInitiator {
        /// <summary> Creates a new instance of the initiator. </summary>
        /// <param name="stream"> The host stream. </param>
        public SaslInitiator(XInitiatorStream stream) : base(stream) {}
        /// <inheritdoc />
        public override bool IsMandatory => true;
        /// <inheritdoc />
        public override bool IsNegotiated => Stream.Properties.GetValueOrDefault(SaslProperties.IsNegotiated);
        /// <inheritdoc />
        public override bool IsRestartRequired => true;
        /// <inheritdoc />
        public override bool ShouldNegotiate => !IsNegotiated && (Stream.Properties.GetValueOrDefault(XStreamProperties.IsTlsEnabled) || !Stream.Settings.IsTlsRequired);
        /// <inheritdoc />
        public override bool IsStreamFeature([NotNull] XElement streamFeature) {
            return streamFeature.Name == XSaslMechanisms.XName;
        }
        /// <inheritdoc />
        protected override async Task<bool> NegotiateAsyncCore(XElement streamFeature, AsyncOptions asyncOptions) {
            // The cast below depends on this check passing.
            Validate.Argument.IsNamed(nameof(streamFeature), streamFeature, XSaslMechanisms.XName);

            // Security critical below - do not interrupt.
            asyncOptions = asyncOptions.With(CancellationToken.None);

            var features = (XSaslMechanisms) streamFeature;

            // Intersect keeps the order of the client's own mechanism list, so the client's
            // preference wins: with credentials listing A then B and a server offering B then A, A
            // is chosen.
            var mechanism = Stream.Settings.SaslCredentials.Mechanisms.Intersect(features.Mechanisms).FirstOrDefault();
            if (mechanism == null) throw new XSaslFailureException(XSaslErrors.InvalidMechanism);
            var responder = Stream.Settings.SaslCredentials.CreateResponder(mechanism);

            var auth = await responder.ProcessMechanismsAsync(features, asyncOptions);

            await Stream.WriteElementAsync(auth, asyncOptions);

            for (; ;) {
                var response = await Stream.ReadElementAsync(asyncOptions);
                // A null read means the server closed the stream before finishing negotiation.
                if (response == null) throw new XStreamErrorException(XStreamErrors.Closed, true);

                // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                if (response.Name == XSaslSuccess.XName) {
                    // The responder gets to check the success data before the stream is marked
                    // negotiated, so a throw here leaves both properties unset.
                    await responder.ProcessSuccessAsync((XSaslSuccess) response, asyncOptions);

                    Stream.Properties.SetValue(SaslProperties.IsNegotiated, true);
                    Stream.Properties.SetValue(SaslProperties.Mechanism, responder.Mechanism);

                    return true;
                }

                // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                if (response.Name == XSaslChallenge.XName) {
                    XElement challenge = await responder.ProcessChallengeAsync((XSaslChallenge) response, asyncOptions);
                    // Every responder reply is sent, including an abort, so the server learns of
                    // it before the local failure is raised.
                    await Stream.WriteElementAsync(challenge, asyncOptions);

                    if (challenge.Name == XSaslAbort.XName) throw new XSaslFailureException(XSaslErrors.Aborted);

                    continue;
                }

                // The server's failure element is carried inside the exception.
                if (response.Name == XSaslFailure.XName) throw new XSaslFailureException((XSaslFailure) response);

                // Any other element is treated as a malformed stream.
                throw new XStreamErrorException(XStreamErrors.BadFormat);
            }
        }
    }
}
