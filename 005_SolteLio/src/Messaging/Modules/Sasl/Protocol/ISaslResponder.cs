using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    /// <summary>
    /// Implemented by an object that responds to a challenger's <see cref="XSaslMechanisms"/>, <see cref="XSaslChallenge"/> and <see cref="XSaslFailure"/> in response to a successfully created <see cref="XSaslAuth"/>.
    /// </summary>
    public interface ISaslResponder
    {
        /// <summary>
        /// Gets the mechanism being used to authenticate the user.
        /// </summary>
        string Mechanism { get; }

        /// <summary>
        /// Creates a <see cref="XSaslResponse"/> to the last unanswered <see cref="XSaslChallenge"/> received.
        /// </summary>
        /// <param name="challenge">A <see cref="XSaslChallenge"/> to be answered.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>Either a <see cref="XSaslChallenge"/> element that is a named <b>continue</b> or a <see cref="XSaslResponse"/> element that is a named <b>response</b>.</returns>
        Task<XElement> ProcessChallengeAsync(XSaslChallenge challenge, AsyncOptions asyncOptions);

        /// <summary>
        /// Processes a <see cref="XSaslFailure"/> and does internal work to reset the authentication state when it is of a certain status such as <i>temporary-auth-failure</i> or <i>mechanism-too-weak</i>.
        /// </summary>
        /// <param name="failure"><see cref="XSaslFailure"/> element indicating the failed authentication process and result.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task ProcessFailureAsync(XSaslFailure failure, AsyncOptions asyncOptions);

        /// <summary>
        /// Creates a <see cref="XSaslAuth"/> to authenticate the user with the mechanism that is determined by using this mechanism if it is among the requested mechanisms.
        /// </summary>
        /// <param name="mechanisms"><see cref="XSaslMechanisms"/> element that contains a list of requested mechanisms.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="XSaslAuth"/> to authenticate the user with the mechanism this responder supports.</returns>
        Task<XSaslAuth> ProcessMechanismsAsync(XSaslMechanisms mechanisms, AsyncOptions asyncOptions);

        /// <summary>
        /// Processes a <see cref="XSaslSuccess"/> and does internal work to end the authentication process after a client succeeds when it is authenticated.
        /// </summary>
        /// <param name="success"><see cref="XSaslSuccess"/> element indicating a successful authentication process and result.</param>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        Task ProcessSuccessAsync(XSaslSuccess success, AsyncOptions asyncOptions);
    }
}
