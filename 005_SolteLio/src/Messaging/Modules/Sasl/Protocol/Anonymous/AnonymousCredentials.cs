/*
 * Supplies SASL credentials that offer only the ANONYMOUS mechanism, with no sender identity. Each
 * responder answers the server's mechanism list with an auth element that sets only its mechanism
 * name. It treats success and failure as no-ops, and any server challenge raises
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Anonymous
{
    /// <summary>
    /// ISaslCredentials to support ANONYMOUS mechanism with anonymous user.
    /// </summary>
    /// <inheritdoc/>
    public class AnonymousCredentials : ISaslCredentials
    {
        /// <summary>
        /// Shared single-entry array returned by Mechanisms, so every instance advertises the same
        /// list.
        /// </summary>
        static readonly string[] MechanismsField = { "ANONYMOUS" };

        /// <inheritdoc/>
        public virtual ISaslResponder CreateResponder(string mechanism)
        {
            // Checks the requested name against "ANONYMOUS" before a responder is built.
            Validate.Argument.IsEqualTo(nameof(mechanism), mechanism, "ANONYMOUS");

            // Each call gets a fresh responder, which keeps no state.
            return new Responder();
        }

        /// <inheritdoc/>
        public virtual XId From => null;

        /// <inheritdoc/>
        public virtual IEnumerable<string> Mechanisms => MechanismsField;

        /// <inheritdoc/>
        class Responder : ISaslResponder
        {
            /// <inheritdoc/>
            public string Mechanism => "ANONYMOUS";

            /// <inheritdoc/>
            public Task<XElement> ProcessChallengeAsync(XSaslChallenge challenge, AsyncOptions asyncOptions)
            {
                // No challenge round is handled, so a challenge ends the exchange with this
                // exception.
                throw new NotSupportedException();
            }

            /// <inheritdoc/>
            public Task ProcessFailureAsync(XSaslFailure failure, AsyncOptions asyncOptions)
            {
                return Task.CompletedTask;
            }

            /// <inheritdoc/>
            public Task<XSaslAuth> ProcessMechanismsAsync(XSaslMechanisms mechanisms, AsyncOptions asyncOptions)
            {
                // The advertised mechanisms are not inspected; the reply always names ANONYMOUS.
                return Task.FromResult(new XSaslAuth
                {
                    Mechanism = Mechanism
                });
            }

            /// <inheritdoc/>
            public Task ProcessSuccessAsync(XSaslSuccess success, AsyncOptions asyncOptions)
            {
                return Task.CompletedTask;
            }
        }
    }
}
