using System;
using System.Reactive;
using System.Threading.Tasks;
using SolteLio.Net;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    /// <summary>
    /// Represents credentials that can be used to initiate SASL authentication.
    /// </summary>
    /// <remarks>
    /// Each <see cref="ISaslCredentialsProvider"/> instance represents a security identity, each with their own state which effects the identification process, authentication process and authorization process.
    /// <list type="numbered">
    /// <item>
    /// During <b>identification</b>, a <i>username</i> is provided which the identity provider will use to get the corresponding service provider.
    /// </item>
    /// <item>
    /// During <b>authentication</b> the identity produces a token as evidence of identification.
    /// </item>
    /// <item>
    /// During <b>authorization</b>, along with <i>username</i> a token is used to for validation the user's access to perform certain actions.
    /// </item>
    /// <item>
    /// Additionally an <b>anonymous</b> identity, which lacks evidence of it's existence, may also enter into the identity flow, however, only able to obtain the identity of the service provider necessary for future use.
    /// </item>
    /// </list>
    /// </remarks>
    public interface ISaslCredentialsProvider : IDisposable, IObservablePropertyChanged
    {
        /// <summary>
        /// Gets an observable that transmits value to advice listeners when a credential has been changed.
        /// </summary>
        IObservable<Unit> CredentialsChanged { get; }

        /// <summary>
        /// Gets an observable that transmits a failure when credentials need to be revalidated and the transmitted failure gives status for why revalidation needs to be performed, such as a deny or an expired result.
        /// </summary>
        IObservable<XSaslFailure> CredentialsInvalidated { get; }

        /// <summary>
        /// Gets the current failure or error existing in the <see cref="ISaslCredentialsProvider"/>.
        /// </summary>
        XSaslFailure CredentialsError { get; }

        /// <summary>
        /// Clears all credentials, internally making the <see cref="ISaslCredentialsProvider"/> anonymous.
        /// </summary>
        void ClearCredentials();

        /// <summary>
        /// Gets a <see cref="ISaslCredentials"/> created from the embedded credentials within this <see cref="ISaslCredentialsProvider"/> instance.
        /// </summary>
        /// <param name="asyncOptions">Options for the asynchronous operation.</param>
        /// <returns>A <see cref="ISaslCredentials"/> instance that can be used to initiate SASL authentication.</returns>
        Task<ISaslCredentials> GetCredentialsAsync(AsyncOptions asyncOptions);

        /// <summary>
        /// Transmits that current credentials are no longer valid for the specified <paramref name="credentials"/> and <paramref name="failure"/>.
        /// </summary>
        /// <param name="credentials">Credentials that have a state of <see cref="XSaslFailure"/> and need to be revalidated.</param>
        /// <param name="failure">Failure element to determine why revalidation needs to occur.</param>
        /// <returns><b>true</b> if the failure was revalidated and is valid; otherwise, <b>false</b>.</returns>
        bool InvalidateCredentials([NotNull]ISaslCredentials credentials, [NotNull]XSaslFailure failure);

        /// <summary>
        /// Sets this <see cref="ISaslCredentialsProvider"/> instance to have anonymous credentials.
        /// </summary>
        void SetAnonymous();

        /// <summary>
        /// Sets this <see cref="ISaslCredentialsProvider"/> instance to have the specified credentials.
        /// </summary>
        /// <param name="emailAddress">E-mail address of the user.</param>
        /// <param name="password">Password of the user.</param>
        void SetCredentials([NotNull]EmailAddress emailAddress, [NotNull]string password);

        /// <summary>
        /// Sets this <see cref="ISaslCredentialsProvider"/> instance to have the specified credentials.
        /// </summary>
        /// <param name="userId">User identifier of the user.</param>
        /// <param name="password">Password of the user.</param>
        void SetCredentials([NotNull]XAccountId userId, [NotNull]string password);

        /// <summary>
        /// Sets this <see cref="ISaslCredentialsProvider"/> instance to have the specified token.
        /// </summary>
        /// <param name="token">Token that gives this <see cref="ISaslCredentialsProvider"/> instance identity.</param>
        void SetCredentials([NotEmpty]string token);
    }
}
