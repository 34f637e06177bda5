/*
 * Manages sign-in credentials and state. Credentials are set by password or token, then saved or
 * cleared. Their changes, error and state are exposed. SignIn and SignOut sit beside an overall
 * State, with Token and UserId read-only.
 */
using System;
using System.Reactive;
using System.Threading.Tasks;
using PostSharp.Patterns.Model;
using PostSharp.Patterns.Model.Advices;
using SolteLio.Management;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;

namespace SolteLio.Applications.Services {

    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ISignInService : IService, IObservablePropertyChanged {

        /// <summary>
        /// Emits Unit, so subscribers learn only that credentials changed and must read the other
        /// properties for details.
        /// </summary>
        IObservable<Unit> CredentialsChanged { get; }

        XSaslFailure CredentialsError { get; }

        CredentialsState CredentialsState { get; }

        bool HasSavedCredentials { get; }

        SignInState State { get; }

        string Token { get; }

        XAccountId UserId { get; }

        /// <summary>
        /// Adds a function that takes AsyncOptions and returns a Task. AddSignOutTask mirrors it,
        /// and each returns an IDisposable handle for the added function.
        /// </summary>
        IDisposable AddSignInTask(Func<AsyncOptions, Task> function);

        IDisposable AddSignOutTask(Func<AsyncOptions, Task> function);

        void ClearCredentials();

        void SaveCredentials();

        [Inherited]
        void SetCredentialsPassword([NotNull] XAccountId userId, [NotNull] String password);

        /// <summary>
        /// The token is marked NotEmpty, while the password overload only requires NotNull, so an
        /// empty password string passes its contract.
        /// </summary>
        [Inherited]
        void SetCredentialsToken([NotNull] XAccountId userId, [NotEmpty] String token);

        void SignIn();

        void SignOut();
    }
}
