using System.Collections.Generic;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    /// <summary>
    /// Implemented by an object that contains credentials that can be used to initiate SASL authentication.
    /// </summary>
    public interface ISaslCredentials
    {
        /// <summary>
        /// Gets the <see cref="XId"/> that identifies the user that the credentials are intended for when authenticated.
        /// </summary>
        XId From { get; }

        /// <summary>
        /// Gets supported authentication mechanisms for <see cref="From"/>.
        /// </summary>
        IEnumerable<string> Mechanisms { get; }

        /// <summary>
        /// Creates a responder that can response to challenges.
        /// </summary>
        /// <param name="mechanism">Authentication mechanism to be used.</param>
        ISaslResponder CreateResponder(string mechanism);
    }
}
