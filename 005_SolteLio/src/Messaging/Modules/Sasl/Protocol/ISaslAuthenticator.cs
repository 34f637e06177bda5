using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    /// <summary>
    /// Implemented by an object that is used to authenticate users for their chosen mechanism.
    /// </summary>
    /// <remarks>
    /// Registering an authenticator within dependency injection for channels that need to be authenticated to securely initiate communication allows them to be served authentication.
    /// </remarks>
    public interface ISaslAuthenticator
    {
        /// <summary>
        /// Gets the supported mechanisms.
        /// </summary>
        XSaslMechanisms Mechanisms { get; }

        /// <summary>
        /// Creates a challenger that can issue challenges and process responses for the specified <see cref="XId"/> and <see cref="string"/> parameter values.
        /// </summary>
        /// <param name="to">Target of the channel that will become to be authenticated.</param>
        /// <param name="mechanism">Mechanism that will be used to authenticate the user.</param>
        /// <returns>A <see cref="ISaslChallenger"/> that is capable of handling the authentication process for the corresponding channel.</returns>
        ISaslChallenger CreateChallenger(XId to, string mechanism);
    }
}
