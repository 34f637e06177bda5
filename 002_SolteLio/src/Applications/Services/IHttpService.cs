/*
 * Manages the credentials behind CredentialsProvider. A caller can clear them, or set them either
 * as an account id with a password or as a single token.
 */
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Net.Http;
using SolteLio.Threading.Tasks;

using SolteLio.UI;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IHttpService : IService, IObservablePropertyChanged
    {
        IHttpCredentialsProvider CredentialsProvider { get; }
        void ClearCredentials();

        void SetCredentials([NotNull] XAccountId userId, [NotNull] string password);
        /// <summary>
        /// PostSharp NotEmpty rejects both null and empty tokens, whereas the password overload
        /// forbids only null, so an empty password passes.
        /// </summary>
        void SetCredentials([NotEmpty] string token);
    }
}
