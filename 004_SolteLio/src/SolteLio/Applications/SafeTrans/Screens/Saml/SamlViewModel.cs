/*
 * Drives the SAML sign-in screen. OnTokenReceived sends a sign-up token straight to a
 * not-registered alert and sends any other token into an asynchronous sign-in. The sign-in shows a
 * blocking progress overlay and installs the token on the credentials provider. It then asks the
 * user client for the account's sign-in status and either finishes sign-in and navigates away or
 * shows an alert chosen by that status. The blocking and failed-operation view models are exposed
 * to the view, are reused by every attempt and are disposed with this view model.
 */
namespace SolteLio.Applications.SafeTrans.Screens.Saml
{
    using SolteLio.Applications.Common;
    using SolteLio.Applications.Services;
    using SolteLio.Diagnostics;
    using SolteLio.SafeZone.Users.Service;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;
    using global::System;
    using global::System.Linq;
    using global::System.Threading.Tasks;

    public sealed class SamlViewModel : ViewModel
    {
        [PreserveAttribute]
        public SamlViewModel([NotNull] SamlViewModelSettings settings)
        {
            _settings = settings.AsSealed();
            _failedOperationViewModel = new FailedOperationViewModel(settings.I18nService);
            _blockingOperationViewModel.ShouldDisplayCancelButton = true;
        }

        protected override void OnDisposing()
        {
            // The nested usings dispose the failed-operation view model first and the blocking one
            // second, both before the base class disposes.
            using (_blockingOperationViewModel)
            using (_failedOperationViewModel)
            { }
            base.OnDisposing();
        }

        public IBlockingOperationViewModel BlockingOperationViewModel { get { return _blockingOperationViewModel; } }

        public IFailedOperationViewModel FailedOperationViewModel { get { return _failedOperationViewModel; } }

        /// <summary>
        /// This is async void, so no caller observes it. Every failure is handled inside: the inner
        /// catches turn errors into alerts, and the outer catch swallows ObjectDisposedException.
        /// That exception can only reach the outer catch from the setup lines before the inner try,
        /// from the catch handlers or from the finally.
        /// </summary>
        private async void HandleSignInToken(string token)
        {
            try
            {
                // Set our blocking operation to our other operation.
                _blockingOperationViewModel.Reset();
                _blockingOperationViewModel.ShouldDisplayActivityAnimation = false;
                _blockingOperationViewModel.ShouldDisplayProgressBar = true;
                // The overlay starts at 25 percent and moves to 50 once the account is confirmed
                // as registered and authorized.
                _blockingOperationViewModel.ProgressBarPercentage = 25;
                _blockingOperationViewModel.DescriptionLabelText = _settings.I18nService.SignInSigningInOperationDescription;
                _blockingOperationViewModel.ShouldDisplay = true;

                // Get the cancellation token of our blocking operation. We don't want our
                // other operations/web services to continue getting polled if the user
                // cancels the sign in.
                var asyncOptions = _blockingOperationViewModel.AsyncOptions;
                // On every path through this block the finally hides the overlay, including the
                // early return for an unauthorized account.
                try
                {
                    // Set our SSO anonymous key so subsequent calls to the SafeTrans Services use
                    // the tokens from the SSO URL.
                    _settings.CredentialsProviderService.CredentialsProvider.SetAnonymous();

                    // Our web service clients don't have the token yet. Use our credentials provider to set it.
                    _settings.CredentialsProviderService.CredentialsProvider.SetCredentials(token);

                    // Check the account sign in status.
                    var status = await _settings.UserClientService.UserClient.GetSignInStatusAsync(asyncOptions);

                    // A null Status string also lands in the default case and gets the
                    // not-registered alert. A null status object would throw
                    // NullReferenceException, which the general catch reports.
                    switch (status.Status)
                    {
                        case "registered":
                            {
                                // A registered account that lacks the SafeTrans application id
                                // gets the not-authorized alert and never has its credentials
                                // saved.
                                if (!status.ApplicationIds.Contains(ApplicationIds.SafeTransId))
                                {
                                    _failedOperationViewModel.MessageText = _settings.I18nService.AccountNotAuthorizedAlertViewMessage;
                                    _failedOperationViewModel.TitleText = _settings.I18nService.AccountNotAuthorizedAlertViewTitle;
                                    _failedOperationViewModel.ShouldDisplay = true;
                                    return;
                                }

                                // The account is registered and allowed to use SafeTrans products.
                                // Save the credentials, sign in and navigate away from the Sign In screen.
                                _settings.SignInService.SetCredentialsToken(status.UserId, token);

                                _blockingOperationViewModel.DescriptionLabelText = _settings.I18nService.SignInSavingSafeZonesOperationDescription;
                                _blockingOperationViewModel.ProgressBarPercentage = 50;

                                // Refresh the safe zones before signing in.
                                await _settings.SafeZoneService.ExecuteAsync(x => x.Refresh(), x => x.IsRefreshing, asyncOptions);

                                _settings.SignInService.SaveCredentials();
                                _settings.SignInService.SignIn();

                                // The empty SamlSignedIn object serves as the navigation target
                                // once sign-in completes.
                                Navigate(new SamlSignedIn());
                                break;
                            }

                        case "pending":
                            {
                                _failedOperationViewModel.MessageText = _settings.I18nService.AccountPendingAlertViewMessage;
                                _failedOperationViewModel.TitleText = _settings.I18nService.AccountPendingAlertViewTitle;
                                _failedOperationViewModel.ShouldDisplay = true;
                                break;
                            }

                        case "pre":
                            {
                                _failedOperationViewModel.MessageText = _settings.I18nService.AccountPreRegisteredAlertViewMessage;
                                _failedOperationViewModel.TitleText = _settings.I18nService.AccountPreRegisteredAlertViewTitle;
                                _failedOperationViewModel.ShouldDisplay = true;
                                break;
                            }

                        default:
                            {
                                _failedOperationViewModel.MessageText = _settings.I18nService.AccountNotRegisteredAlertViewMessage;
                                _failedOperationViewModel.TitleText = _settings.I18nService.AccountNotRegisteredAlertViewTitle;
                                _failedOperationViewModel.ShouldDisplay = true;
                                break;
                            }
                    }
                }
                catch (OperationCanceledException)
                {
                    // Do nothing. We DON'T want to display a failure message if the
                    // sign in was cancelled.
                }
                catch (Exception x)
                {
                    Tracer.For(this).With(x).Error("Failed to get sign in status.");
                    // The same failed-operation view model used for status alerts also reports
                    // unexpected exceptions, after the error is traced.
                    _failedOperationViewModel.DisplayForException(x);
                }
                finally
                {
                    _blockingOperationViewModel.ShouldDisplay = false;
                }
            }
            catch (ObjectDisposedException)
            { }
        }

        /// <summary>
        /// Shows the same not-registered alert as the default status case. No service is contacted
        /// and the token is not used.
        /// </summary>
        private void HandleSignUpToken()
        {
            _failedOperationViewModel.MessageText = _settings.I18nService.AccountNotRegisteredAlertViewMessage;
            _failedOperationViewModel.TitleText = _settings.I18nService.AccountNotRegisteredAlertViewTitle;
            _failedOperationViewModel.ShouldDisplay = true;
        }

        /// <summary>
        /// The token goes only to the sign-in path. For sign-up, only the flag matters.
        /// </summary>
        public void OnTokenReceived([NotEmptyAttribute] string token, bool isSignUp)
        {
            if (isSignUp)
            {
                HandleSignUpToken();
            }
            else
            {
                HandleSignInToken(token);
            }
        }

        /// <summary>
        /// Built in the initializer so that the constructor body can configure it right away.
        /// </summary>
        private readonly BlockingOperationViewModel _blockingOperationViewModel = new BlockingOperationViewModel();
        private readonly FailedOperationViewModel _failedOperationViewModel;
        private readonly SamlViewModelSettings _settings;
    }
}
