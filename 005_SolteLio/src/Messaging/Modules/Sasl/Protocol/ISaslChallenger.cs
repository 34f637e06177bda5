using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    /// <summary>
    /// Implemented by an object capable of challenging a channel with challenges and responding to responses for a user and takes the necessary steps to create the user if the user is to be new.
    /// </summary>
    public interface ISaslChallenger
    {
        /// <summary>
        /// Gets the application identifier set after successful authentication.
        /// </summary>
        XServerId ApplicationId { get; }

        /// <summary>
        /// Gets the device identifier set after successful authentication.
        /// </summary>
        string DeviceId { get; }

        /// <summary>
        /// Gets the expiration property value of an authentication.
        /// </summary>
        DateTimeOffset? Expiry { get; }

        /// <summary>
        /// Gets a value indicating whether transport layer security (TLS) is required before a chosen mechanism can be used to authenticate a channel.
        /// </summary>
        bool IsTlsRequired { get; }

        /// <summary>
        /// Gets the mechanism being used to authenticate the user.
        /// </summary>
        string Mechanism { get; }

        /// <summary>
        /// Gets the target of the channel that will become authenticated.
        /// </summary>
        XId To { get; }

        /// <summary>
        /// Accepts a <see cref="XSaslAbort"/> element and processes the result of aborting an authentication.
        /// </summary>
        /// <param name="abort"><see cref="XSaslAbort"/> element that signifies the abort of the authentication process.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task ProcessAbortAsync(XSaslAbort abort, AsyncOptions asyncOptions);

        /// <summary>
        /// Accepts a <see cref="XSaslAuth"/> element and issues the first challenge, if there is to be a challenge, to authenticate the user.
        /// </summary>
        /// <param name="auth"><see cref="XSaslAuth"/> element that contains the last response to an existing challenge and the mechanism for authentication.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XSaslChallenge"/> element that requires a response to authenticate user.</returns>
        Task<XElement> ProcessAuthAsync(XSaslAuth auth, AsyncOptions asyncOptions);

        /// <summary>
        /// Accepts a <see cref="XSaslResponse"/> element and either complete the authentication process, issue another challenge or fail outright.
        /// </summary>
        /// <param name="response"><see cref="XSaslResponse"/> element that acts as a response to an existing challenge.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>Either a <see cref="XSaslChallenge"/> or <see cref="XSaslFailure"/> element.</returns>
        Task<XElement> ProcessResponseAsync(XSaslResponse response, AsyncOptions asyncOptions);
    }
}
