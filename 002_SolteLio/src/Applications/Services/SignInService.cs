/*
 * Signs one account in and out over the client channel. It holds the user id and either a password
 * or a token, pushes them to the SASL credentials provider and the HTTP service, and can store
 * them as a small JSON secret keyed by server id and user id. SignIn and SignOut each cancel the
 * other's token source and wait for the other's run before checking State, so State moves
 * SignedOut, SigningIn, SignedIn, SigningOut and back to SignedOut. Delegates added through
 * AddSignInTask and AddSignOutTask run in parallel while the channel is enabled. Once the resolver
 * reports resolved and AutoSignIn is set, a stored secret starts a sign-in with no user action.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Collections.Concurrent;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.General.Service;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = @"regex:^.+Async$", AttributeTargetParameters = @"regex:^(cancellationToken|asyncOptions)$")]
    public class SignInService : SolteLio.UI.Service, ISignInService
    {
        /// <summary>
        /// Shape of the persisted secret: Type holds PasswordType or TokenType, and Value holds the
        /// matching credential.
        /// </summary>
        private class Secret
        {
            public string Type { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// SaveCredentials writes these literals, and OnServicesResolved matches the same literals
        /// when it reads a secret back.
        /// </summary>
        private const string PasswordType = @"password";
        private const string TokenType = @"token";
        private readonly SignInServiceSettings _settings;
        /// <summary>
        /// SignIn reads this token at the start of a run. SignOut, SetCredentials* and
        /// ClearCredentials cancel it to stop a sign-in that is in flight.
        /// </summary>
        private readonly AutoResetCancellationTokenSource _signInCts = new AutoResetCancellationTokenSource();
        private readonly InterlockedTask _signInTask = new InterlockedTask();
        /// <summary>
        /// Delegates added through AddSignInTask. Each sign-in run enumerates the set once as it
        /// starts, so a removal made during a run takes effect from the next run.
        /// </summary>
        private readonly ConcurrentSet<Func<AsyncOptions, Task>> _signInTasks = new ConcurrentSet<Func<AsyncOptions, Task>>();
        private readonly AutoResetCancellationTokenSource _signOutCts = new AutoResetCancellationTokenSource();
        private readonly InterlockedTask _signOutTask = new InterlockedTask();
        private readonly ConcurrentSet<Func<AsyncOptions, Task>> _signOutTasks = new ConcurrentSet<Func<AsyncOptions, Task>>();
        private string _password;
        private SignInState _state;
        private string _token;
        private XAccountId _userId;

        [PreserveAttribute]
        public SignInService([NotNull] SignInServiceSettings settings)
        {
            _settings = settings.AsSealed();

            // Relays the provider's CredentialsError as this service's CredentialsError, whose
            // getter reads straight from the provider.
            Link(
                _settings.CredentialsProviderService.CredentialsProvider,
                x => nameof(SolteLio.Messaging.Modules.Sasl.Protocol.ISaslCredentialsProvider.CredentialsError),
                nameof(CredentialsError));

            Link(
                _settings.ClientChannelService,
                x => nameof(IClientChannelService.CredentialsState),
                nameof(CredentialsState));

            // Traces every change of this service's own State.
            Bind(
                this,
                x => nameof(State),
                x => x.State,
                x => Tracer.For(this).Verbose($@"SignInState changed to '{x}'."));

            // OnServicesResolved receives the resolver's IsResolved value.
            Bind(_settings.ResolverService, x => nameof(IServiceResolverService.IsResolved), x => x.IsResolved, OnServicesResolved);
        }

        private string Password
        {
            get => Get(ref _password);
            set => Set(ref _password, value);
        }

        public string Token
        {
            get => Get(ref _token);
            private set => Set(ref _token, value);
        }

        /// <summary>
        /// Auto sign-in goes ahead only when all of these hold: services are resolved, AutoSignIn
        /// is on, a user id was saved, and the secret store holds a value for that server and user.
        /// </summary>
        private void OnServicesResolved(bool resolved)
        {
            if (!resolved)
                return;

            if (!_settings.AutoSignIn)
                return;

            var userId = _settings.UserIdService.UserId;

            if (userId is null)
                return;

            if (!_settings.SecretService.TryGet(_settings.ClientChannelService.ServerId, userId, out var value))
                return;

            try
            {
                // A parsed secret whose Type matches neither literal falls out of the switch, so
                // no sign-in starts.
                var secret = JsonConvert.DeserializeObject<Secret>(value);

                switch (secret.Type)
                {
                    case @"password":
                        SetCredentialsPassword(userId, secret.Value);
                        SignIn();
                        return;

                    case @"token":
                        SetCredentialsToken(userId, secret.Value);
                        SignIn();
                        return;
                }
            }
            catch (JsonException)
            {
                // A value that is not valid JSON is taken to be a bare password.
                SetCredentialsPassword(userId, value);
                SignIn();
            }
        }

        /// <summary>
        /// Disposing the returned handle removes the delegate, so later sign-in runs no longer call
        /// it.
        /// </summary>
        public IDisposable AddSignInTask(Func<AsyncOptions, Task> function)
        {
            _signInTasks.Add(function);

            return Disposable.Delegate(() => _signInTasks.TryRemove(function)).WithFinalizer();
        }

        public IDisposable AddSignOutTask(Func<AsyncOptions, Task> function)
        {
            _signOutTasks.Add(function);

            return Disposable.Delegate(() => _signOutTasks.TryRemove(function)).WithFinalizer();
        }

        public void ClearCredentials()
        {           
            // Clears the credentials everywhere they were pushed and removes the stored secret. It
            // then cancels both runs so that nothing keeps using the old credentials. State is
            // left unchanged.
            Dispatcher.Invoke(() =>
            {
                _settings.CredentialsProviderService.CredentialsProvider.ClearCredentials();
                _settings.HttpService.ClearCredentials();
                _settings.UserIdService.UserId = null;

                if (!(UserId is null))
                {
                    _settings.SecretService.Clear(_settings.ClientChannelService.ServerId, UserId);
                    UserId = null;
                }

                _signInCts.Cancel();
                _signOutCts.Cancel();
                // HasSavedCredentials is computed on each read, so its change has to be announced
                // by hand.
                OnPropertyChanged(nameof(HasSavedCredentials));
            });
        }

        public void SaveCredentials()
        {
            Dispatcher.Invoke(() =>
            {
                // Either credential is enough. Because the SetCredentials* methods null the other
                // one, at most one is set.
                if (UserId is null || string.IsNullOrEmpty(Token) && string.IsNullOrEmpty(Password))
                {
                    throw new InvalidOperationException($@"SetCredentials must be called before {nameof(SaveCredentials)}.");
                }

                _settings.UserIdService.UserId = UserId;

                var secret = new Secret();

                // The stored value is a compact JSON object with Type and Value. Token wins if
                // both are somehow present.
                if (!string.IsNullOrEmpty(Token))
                {
                    secret.Type = TokenType;
                    secret.Value = Token;
                }
                else
                {
                    secret.Type = PasswordType;
                    secret.Value = Password;
                }

                _settings.SecretService.Set(_settings.ClientChannelService.ServerId, UserId, JObject.FromObject(secret).ToString(Formatting.None));
                OnPropertyChanged(nameof(HasSavedCredentials));
            });
        }

        public void SetCredentialsPassword([NotNull] XAccountId userId, [NotNull] string password)
        {
            Dispatcher.Invoke(() =>
            {
                // The provider and the HTTP service both get the user id with the password. Token
                // is nulled so that SaveCredentials stores the password.
                _settings.CredentialsProviderService.CredentialsProvider.SetCredentials(userId, password);
                _settings.HttpService.SetCredentials(userId, password);
                UserId = userId;
                Password = password;
                Token = null;
                // Cancelling both sources stops any run still working with the previous
                // credentials.
                _signInCts.Cancel();
                _signOutCts.Cancel();
            });
        }

        public void SetCredentialsToken([NotNull] XAccountId userId, [NotEmpty] string token)
        {
            Dispatcher.Invoke(() =>
            {
                // The provider and the HTTP service get only the token; the user id is kept just
                // on this service, for saving and logging.
                _settings.CredentialsProviderService.CredentialsProvider.SetCredentials(token);
                _settings.HttpService.SetCredentials(token);
                UserId = userId;
                Token = token;
                Password = null;
                _signInCts.Cancel();
                _signOutCts.Cancel();
            });
        }

        /// <summary>
        /// This method is async void, so errors never reach the caller. The lambda logs every
        /// failure and resets State to SignedOut, including the missing-credentials exception
        /// thrown below.
        /// </summary>
        public async void SignIn()
        {
            // GetOrSet makes concurrent calls share one sign-in run instead of starting a second
            // one; a finished run is started again by a later call.
            await _signInTask.GetOrSet(
                async () =>
                {
                    try
                    {
                        if (UserId is null)
                        {
                            throw new InvalidOperationException($@"SetCredentials must be called before {nameof(SignIn)}.");
                        }

                        // The token is captured before the sign-out source is cancelled, so the
                        // sign-in and sign-out cancellations stay independent.
                        var signInToken = _signInCts.Token;
                        _signOutCts.Cancel();

                        // If a SignOut starts during this wait, it cancels signInToken, so the
                        // wait ends with OperationCanceledException instead of racing it.
                        if (_signOutTask.TryGet(out var signOutTask))
                        {
                            await signOutTask.WaitAsync(signInToken);
                        }

                        // A run started while already SignedIn, for example, returns here and
                        // leaves State as it is.
                        if (State != SignInState.SignedOut)
                            return;

                        State = SignInState.SigningIn;

                        // The linked token fires when the channel reports Invalid credentials or
                        // when sign-in is cancelled. The channel stays enabled only while the
                        // tasks run.
                        using (var credentialsCts = new CancellationTokenSource())
                        using (var cts = CancellationTokenSource.CreateLinkedTokenSource(credentialsCts.Token, signInToken))
                        using (_settings.ClientChannelService.ToObservable(x => x.CredentialsState, true).When(CredentialsState.Invalid).Subscribe(_ => credentialsCts.Cancel()))
                        using (_settings.ClientChannelService.Enable())
                        {
                            // All sign-in delegates start at once with the same token.
                            await Task.WhenAll(_signInTasks.Select(x => x(new AsyncOptions(cts.Token)))).IgnoreFaultedAsync();
                        }

                        State = SignInState.SignedIn;
                        Tracer.For(this).Verbose($@"Signed in with account {SensitiveInformation.PersonallyIdentifiable(UserId)}");
                    }
                    catch (OperationCanceledException)
                    {
                        Tracer.For(this).Verbose($@"Sign in canceled.");
                        State = SignInState.SignedOut;
                    }
                    catch (Exception x)
                    {
                        Tracer.For(this).With(x).Critical($@"Failed to sign in.");
                        State = SignInState.SignedOut;
                    }
                }, true, true, true);
        }

        /// <summary>
        /// Mirrors SignIn: it cancels sign-in, waits for any sign-in run, then runs the sign-out
        /// delegates on an enabled channel.
        /// </summary>
        public async void SignOut()
        {
            await _signOutTask.GetOrSet(
                async () =>
                {
                    try
                    {
                        var signOutToken = _signOutCts.Token;
                        _signInCts.Cancel();

                        if (_signInTask.TryGet(out var signInTask))
                        {
                            await signInTask.WaitAsync(signOutToken);
                        }

                        // The finally block still runs after this early return, so even a sign-out
                        // that had nothing to do ends with State SignedOut and a "Signed out"
                        // trace.
                        if (State != SignInState.SignedIn)
                            return;

                        State = SignInState.SigningOut;

                        using (var credentialsCts = new CancellationTokenSource())
                        using (var cts = CancellationTokenSource.CreateLinkedTokenSource(credentialsCts.Token, signOutToken))
                        using (_settings.ClientChannelService.ToObservable(x => x.CredentialsState, true).When(CredentialsState.Invalid).Subscribe(_ => credentialsCts.Cancel()))
                        using (_settings.ClientChannelService.Enable())
                        {
                            var asyncOptions = new AsyncOptions(cts.Token);

                            await Task.WhenAll(_signOutTasks.Select(x => x(asyncOptions))).IgnoreFaultedAsync();

                            try
                            {
                                // Token invalidation is skipped when the channel already reports
                                // Invalid credentials.
                                if (_settings.ClientChannelService.CredentialsState != CredentialsState.Invalid)
                                {
                                    await _settings.UserClientService.UserClient.InvalidateActiveTokenAsync(asyncOptions);
                                }
                            }
                            catch (XStanzaErrorException x)
                            {
                                // BadRequest and Aborted replies are ignored. Any other stanza
                                // error reaches the outer catch and is logged as Critical.
                                if (!(x.StanzaError.ConditionEquals(XStanzaErrors.BadRequest) || x.StanzaError.ConditionEquals(XStanzaErrors.Aborted)))
                                {
                                    throw;
                                }
                            }
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        Tracer.For(this).Verbose($@"Sign out canceled.");
                    }
                    catch (Exception x)
                    {
                        Tracer.For(this).With(x).Critical($@"Failed to sign out.");
                    }
                    finally
                    {
                        // Every path ends signed out: success, cancellation or failure.
                        State = SignInState.SignedOut;
                        Tracer.For(this).Verbose($@"Signed out from account {SensitiveInformation.PersonallyIdentifiable(UserId)}");
                    }
                }, true, true, true);
        }

        /// <summary>
        /// These three members pass straight through to the provider and the channel.
        /// </summary>
        public IObservable<System.Reactive.Unit> CredentialsChanged => _settings.CredentialsProviderService.CredentialsProvider.CredentialsChanged;
        public XSaslFailure CredentialsError => _settings.CredentialsProviderService.CredentialsProvider.CredentialsError;
        public CredentialsState CredentialsState => _settings.ClientChannelService.CredentialsState;

        /// <summary>
        /// Needs both a saved user id and a stored secret for that user on the current server; a
        /// null user id gives false without querying the store.
        /// </summary>
        public bool HasSavedCredentials
        {
            get
            {
                var userId = _settings.UserIdService.UserId;
                return !(userId is null) && _settings.SecretService.TryGet(_settings.ClientChannelService.ServerId, userId, out var _);
            }
        }

        public SignInState State
        {
            get => Get(ref _state);
            private set => Set(ref _state, value);
        }

        public XAccountId UserId
        {
            get => Get(ref _userId);
            private set => Set(ref _userId, value);
        }
    }
}
