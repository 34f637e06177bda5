using System.Collections.Generic;
using System.Linq;
using SolteLio.Linq;
using SolteLio.Messaging.Modules.Sasl.Protocol.Errors;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol {

    /// <summary> Represents a collection of SASL authenticators. </summary>
    public class SaslAuthenticatorCollection: ISaslAuthenticator {
        private readonly List<ISaslAuthenticator> _authenticators=new List<ISaslAuthenticator>();

        /// <summary> Provides an empty collection. </summary>
        public SaslAuthenticatorCollection() {}
        /// <summary> Creates a collection initialised from the components. </summary>
        /// <param name="authenticators"> The authenticators to add. </param>
        public SaslAuthenticatorCollection([NotNull] IEnumerable<ISaslAuthenticator> authenticators) {
            _authenticators = new List<ISaslAuthenticator>();

            // Goes through Add, so a subclass sees the same path as later additions.
            authenticators.ForEach(Add);
        }
        /// <summary> Adds a component to the collection. </summary>
        /// <param name="authenticator"> The component to add. </param>
        public void Add([NotNull] ISaslAuthenticator authenticator) {
            _authenticators.Add(authenticator);
        }
        /// <inheritdoc />
        public virtual ISaslChallenger CreateChallenger(XId to, [NotEmpty] string mechanism) {
            // The first authenticator that lists the mechanism wins; later ones offering it too
            // are never used.
            foreach(var authenticator in _authenticators)
                if (authenticator.Mechanisms.Mechanisms.Contains(mechanism)) return authenticator.CreateChallenger(to, mechanism);

            // Thrown when no authenticator offers the mechanism, including an empty collection.
            throw new XSaslFailureException(XSaslErrors.InvalidMechanism);
        }

        /// <inheritdoc />
        public virtual XSaslMechanisms Mechanisms {
            get {
                // Rebuilt on each read and not deduplicated; a mechanism offered by two
                // authenticators appears twice, in the order they were added.
                var mechanisms = new List<string>();
                var schemaExtensions = new List<System.Xml.Linq.XElement>();

                foreach(var authenticator in _authenticators) {
                    mechanisms.AddRange(authenticator.Mechanisms.Mechanisms);
                    // Extra elements from every authenticator are merged into the one advertised
                    // feature.
                    schemaExtensions.AddRange(authenticator.Mechanisms.OtherElements);
                }

                return new XSaslMechanisms{Mechanisms = mechanisms, OtherElements = schemaExtensions};
            }
        }
    }
}
