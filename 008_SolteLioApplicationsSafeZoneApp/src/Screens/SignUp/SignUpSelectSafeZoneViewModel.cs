/*
 * Drives a sign-up screen where the user enters an email address and gets a list of safe zones to
 * join. OnViewLoaded and OnSearchButtonPressed start SearchAsync, which looks up sign-in info for
 * the email, may connect to a host and ask again, sends SAML accounts to a SAML sign-up screen,
 * and otherwise fetches sign-up infos for the email's domain, retrying with the device location
 * when none come back. Results fill SignUpInfosSource, which the view sees read-only as
 * SignUpInfos. OnSafeZoneSelected then fetches the chosen zone's form, puts email and optional
 * password fields in front of it, and navigates on. One blocking-operation view model shows
 * progress and supplies the AsyncOptions passed to every client call.
 */
namespace SolteLio.Applications.SafeZoneApp.Screens.SignUp
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using SolteLio.Applications.Common;
    using SolteLio.Applications.Services;
    using SolteLio.Applications.SafeZoneApp.Screens.SignIn;
    using SolteLio.Applications.SafeZoneApp.Services;
    using SolteLio.Collections.Generic;
    using SolteLio.Diagnostics;
    using SolteLio.Geography;
    using SolteLio.Linq;
    using SolteLio.Messaging;
    using SolteLio.Messaging.Modules.DataForms.Protocol;
    using SolteLio.Messaging.Modules.Hosting.Service;
    using SolteLio.Net;
    using SolteLio.Reactive.ObjectModel;
    using SolteLio.SafeZone.Users;
    using SolteLio.SafeZone.Users.Protocol;
    using SolteLio.SafeZone.Users.Protocol.SignUp;
    using SolteLio.SafeZone.Users.Service;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;

    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public class SignUpSelectSafeZoneViewModel : ViewModel
    {
        private readonly BlockingOperationViewModel _blockingOperationViewModel;
        private readonly FailedOperationViewModel _failedOperationViewModel;
        private readonly ISignInService _signInService;
        private readonly IUserClientService _userClientService;
        private readonly IHostClientService _hostClientService;
        private readonly IDevicePermissionsService _devicePermissionsService;
        private readonly ILocationService _locationService;
        private readonly ISafeZoneAppI18nService _i18nService;
        private readonly IHardwareInfoService _hardwareInfoService;

        /// <summary>
        /// Email used by the latest search, or null when it ran without one. OnViewLoaded reruns
        /// the search with it, and OnSafeZoneSelected uses it to prefill the email when the server
        /// returns none. It keeps the address even after the search drops it because the account
        /// already exists.
        /// </summary>
        private EmailAddress _lastSearchEmail;
        private string _emailText;
        private string _accountExistsErrorText;
        private string _noSafeZonesFoundErrorText;
        /// <summary>
        /// True from the start of SearchAsync until its finally block. It blocks overlapping
        /// searches and drives the enabled state of the text box and button.
        /// </summary>
        private bool _isSearching;

        public SignUpSelectSafeZoneViewModel(
            [NotNull] ISignInService signInService,
            [NotNull] IUserClientService userClientService,
            [NotNull] IHostClientService hostClientService,
            [NotNull] ISafeZoneAppI18nService i18nService,
            [NotNull] IDevicePermissionsService devicePermissionsService,
            [NotNull] ILocationService locationService,
            [NotNull] IHardwareInfoService hardwareInfoService)
        {
            _blockingOperationViewModel = new BlockingOperationViewModel();
            SignUpInfosSource = new RxObservableCollection<XSafeZoneUserSignUpInfo>();

            _signInService = signInService;
            _userClientService = userClientService;
            _hostClientService = hostClientService;
            _devicePermissionsService = devicePermissionsService;
            _locationService = locationService;
            _i18nService = i18nService;
            _hardwareInfoService = hardwareInfoService;

            _failedOperationViewModel = new FailedOperationViewModel(i18nService);

            // Cancellation that surfaces as OperationCanceledException is swallowed in SearchAsync
            // and OnSafeZoneSelected, so the screen just closes the overlay with no error message.
            _blockingOperationViewModel.ShouldDisplayCancelButton = true;

            // Each Link pairs a source property with a derived property computed from it, so the
            // derived getters below depend on EmailText or IsSearching.
            UIHelper.Link(nameof(EmailText), nameof(IsSearchButtonEnabled));
            UIHelper.Link(nameof(IsSearching), nameof(IsSearchButtonEnabled));
            UIHelper.Link(nameof(IsSearching), nameof(IsEmailTextBoxEnabled));
            UIHelper.Link(nameof(EmailText), nameof(IsEmailInvalidImageHidden));
        }

        public IBlockingOperationViewModel BlockingOperationViewModel => _blockingOperationViewModel;

        public IFailedOperationViewModel FailedOperationViewModel => _failedOperationViewModel;

        public IRxReadOnlyObservableCollection<XSafeZoneUserSignUpInfo> SignUpInfos => SignUpInfosSource;

        /// <summary>
        /// Private mutable list behind SignUpInfos; only SearchAsync clears and fills it.
        /// </summary>
        private RxObservableCollection<XSafeZoneUserSignUpInfo> SignUpInfosSource { get; }

        public string EmailText
        {
            get => _emailText;
            set => UIHelper.Set(ref _emailText, value);
        }

        private bool IsSearching
        {
            get => _isSearching;
            set => UIHelper.Set(ref _isSearching, value);
        }

        public string AccountExistsErrorText
        {
            get => _accountExistsErrorText;
            set => UIHelper.Set(ref _accountExistsErrorText, value);
        }

        public string NoSafeZonesFoundErrorText
        {
            get => _noSafeZonesFoundErrorText;
            set => UIHelper.Set(ref _noSafeZonesFoundErrorText, value);
        }

        /// <summary>
        /// Both flags read the same saved-credentials state, so they are always opposite: saved
        /// credentials allow a search without email but forbid connecting to a host.
        /// </summary>
        private bool CanSearchWithoutEmail => _signInService.HasSavedCredentials;

        private bool CanConnectHost => !_signInService.HasSavedCredentials;

        public bool IsEmailTextBoxEnabled => !IsSearching;

        public bool IsSearchButtonEnabled
        {
            get
            {
                if (IsSearching)
                {
                    return false;
                }

                // For example, with saved credentials an empty EmailText gives true, but "abc"
                // fails to parse and gives false. Without saved credentials an empty box also
                // gives false.
                return (CanSearchWithoutEmail && string.IsNullOrEmpty(EmailText)) || EmailAddress.TryParse(EmailText, out _);
            }
        }

        /// <summary>
        /// The invalid-email image shows only for non-empty text that does not parse.
        /// </summary>
        public bool IsEmailInvalidImageHidden => string.IsNullOrEmpty(EmailText) || EmailAddress.TryParse(EmailText, out _);

        public void OnViewLoaded()
        {
            // The conditions short-circuit, so TryParse runs only when there are no saved
            // credentials and no earlier search email; only then does it write the parsed address
            // into _lastSearchEmail. With saved credentials, a null _lastSearchEmail leads to a
            // search without email. Passing false keeps a SAML account from navigating away on its
            // own when the view loads.
            if (_signInService.HasSavedCredentials || _lastSearchEmail != null || EmailAddress.TryParse(EmailText, out _lastSearchEmail))
            {
                SearchAsync(_lastSearchEmail, false).Ignore();
            }
        }

        public void OnSearchButtonPressed()
        {
            // A valid typed email wins. Invalid text searches without email only when saved
            // credentials exist, and otherwise does nothing.
            if (EmailAddress.TryParse(EmailText, out var emailAddress))
            {
                SearchAsync(emailAddress, true).Ignore();
            }
            else if (CanSearchWithoutEmail)
            {
                SearchAsync(null, true).Ignore();
            }
        }

        private async Task SearchAsync(EmailAddress emailAddress, bool fromSearch)
        {
            try
            {
                // Returning here, before the inner try, skips its finally, so the search already
                // running keeps its overlay and its IsSearching flag.
                if (IsSearching)
                {
                    return;
                }

                _blockingOperationViewModel.Reset();
                _blockingOperationViewModel.ShouldDisplayActivityAnimation = false;
                _blockingOperationViewModel.ShouldDisplayProgressBar = true;
                _blockingOperationViewModel.ProgressBarPercentage = 0;
                _blockingOperationViewModel.DescriptionLabelText = _i18nService.AccountCheckingOperationDescription;
                _blockingOperationViewModel.ShouldDisplay = true;

                // Clears errors and results from the previous search before this one shows any.
                NoSafeZonesFoundErrorText = null;
                AccountExistsErrorText = null;
                SignUpInfosSource.Clear();
                IsSearching = true;
                _lastSearchEmail = emailAddress;

                try
                {
                    var asyncOptions = _blockingOperationViewModel.AsyncOptions;

                    if (emailAddress != null)
                    {
                        var signInInfo = await _userClientService.UserClient.GetSignInInfoAsync(emailAddress, asyncOptions);

                        // The second lookup after connecting to the host replaces the first answer
                        // for all checks below.
                        if (signInInfo.HostId != null && CanConnectHost)
                        {
                            await _hostClientService.HostClient.ConnectAsync(signInInfo.HostId, asyncOptions);
                            signInInfo = await _userClientService.UserClient.GetSignInInfoAsync(emailAddress, asyncOptions);
                        }

                        // A null IsMe counts as not me. When it is true, the SAML and
                        // existing-account checks are skipped and the email stays in use for the
                        // domain search.
                        if (signInInfo.IsMe != true)
                        {
                            if (signInInfo.IsSaml)
                            {
                                var samlUrl = signInInfo.SamlUrl
                                    .AppendQuery("applicationId", "com.soltelio.safezoneapp")
                                    .AppendQuery("deviceId", _hardwareInfoService.DeviceId);
                                // The SAML screen opens only for a search the user pressed. The
                                // return still runs the finally block, so the overlay closes and
                                // the list stays empty.
                                if (fromSearch)
                                {
                                    Navigate<SignUpSaml>(new SignUpSaml(emailAddress, samlUrl));
                                }

                                return;
                            }

                            if (signInInfo.Exists is true)
                            {
                                AccountExistsErrorText = _i18nService.SignUpEmailAlreadyRegisteredValidationError;
                                // Dropping the email lets the search go on by domain only when
                                // saved credentials allow it; otherwise the check below ends it.
                                emailAddress = null;
                            }
                        }
                    }

                    if (emailAddress == null && !CanSearchWithoutEmail)
                    {
                        return;
                    }

                    // DomainName is null when searching without an email.
                    var signUpInfos = new XSafeZoneUserSignUpInfos { DomainName = emailAddress?.DomainName };

                    _blockingOperationViewModel.ProgressBarPercentage = 40;
                    _blockingOperationViewModel.DescriptionLabelText = _i18nService.SignUpRetrievingSafeZonesOperationDescription;

                    var info = await _userClientService.UserClient.GetSignUpInfosAsync(signUpInfos, asyncOptions);
                    // With no results, the search asks for foreground location permission. If it
                    // is granted, the request is sent again with the device position; if it is
                    // denied, info stays empty and the no-results message below is shown.
                    if (info.IsEmpty())
                    {
                        var requestResult = await _devicePermissionsService.RequestForegroundLocationPermissionAsync();
                        if (requestResult == DevicePermissionRequestResult.Granted)
                        {
                            // The using block keeps realtime location enabled only while one fix
                            // is fetched. Its horizontal accuracy is sent as the search distance.
                            using (_locationService.EnableRealtime())
                            {
                                _blockingOperationViewModel.ProgressBarPercentage = 60;
                                _blockingOperationViewModel.DescriptionLabelText = _i18nService.SignUpGettingLocationOperationDescription;

                                var geoLocation = await _locationService.Provider.GetLocationAsync(x => GeoLocationFilter.Default.Accept(null, x), asyncOptions);
                                signUpInfos.Latitude = geoLocation.Latitude;
                                signUpInfos.Longitude = geoLocation.Longitude;
                                signUpInfos.Distance = (int?)geoLocation.HorizontalAccuracy;
                            }

                            _blockingOperationViewModel.ProgressBarPercentage = 80;
                            _blockingOperationViewModel.DescriptionLabelText = _i18nService.SignUpRetrievingSafeZonesOperationDescription;
                            info = await _userClientService.UserClient.GetSignUpInfosAsync(signUpInfos, asyncOptions);
                        }
                    }

                    if (info.IsEmpty())
                    {
                        // The message differs by whether the search still had an email address.
                        NoSafeZonesFoundErrorText = emailAddress != null
                            ? _i18nService.SignUpNoSafeZonesFoundWithEmailErrorText
                            : _i18nService.SignUpNoSafeZonesFoundWithoutEmailErrorText;
                    }

                    // With an empty result this adds nothing, and the error text above is what the
                    // user sees.
                    SignUpInfosSource.AddRange(info);
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception e)
                {
                    Tracer.For(this).With(e).Error("Failed to get sign up infos.");
                    _failedOperationViewModel.DisplayForException(e);
                }
                finally
                {
                    // Runs on every path out of the inner try, including the SAML return and the
                    // early return for a missing email.
                    _blockingOperationViewModel.ShouldDisplay = false;
                    IsSearching = false;
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Exceptions are caught inside this async void method, so none reach the caller. Unlike
        /// SearchAsync, it has no guard against a second call while one is running.
        /// </summary>
        public async void OnSafeZoneSelected([NotNull] XSafeZoneUserSignUpInfo signUpInfo)
        {
            try
            {
                _blockingOperationViewModel.Reset();
                _blockingOperationViewModel.ShouldDisplayActivityAnimation = true;
                _blockingOperationViewModel.ShouldDisplayProgressBar = false;
                _blockingOperationViewModel.DescriptionLabelText = _i18nService.SignUpRetrievingFormOperationDescription;
                _blockingOperationViewModel.ShouldDisplay = true;

                try
                {
                    var info = await _userClientService.UserClient.GetSignUpInfoAsync(signUpInfo.SafeZoneId, _blockingOperationViewModel.AsyncOptions);
                    // A pending sign-up goes to email verification with the address the server
                    // holds.
                    if (info.IsPending)
                    {
                        Navigate<SignUpVerifyEmail>(new SignUpVerifyEmail(signUpInfo.SafeZoneId, info.EmailAddress));
                    }
                    else
                    {
                        // The server's address takes priority; the last searched email fills the
                        // field only when the server sends none.
                        info.EmailAddress ??= _lastSearchEmail;

                        var emailField = ((XDataField)XSafeZoneUserFields.EmailAddress.WithValue(info.EmailAddress)).AsRequired();
                        emailField.Label = _i18nService.FormLabelEmail;

                        var formFields = new List<XDataField>
                        {
                            emailField
                        };

                        // The password field is added only when the flag is exactly true, not when
                        // it is null.
                        if (info.IsPasswordRequired == true)
                        {
                            var passwordField = ((XDataField)XSafeZoneUserFields.Password).AsRequired();
                            passwordField.Label = _i18nService.FormLabelPassword;
                            formFields.Add(passwordField);
                        }

                        // Resulting order: email, then password when added, then the server's own
                        // form fields.
                        info.DataForm.Fields = formFields.Append(info.DataForm.Fields).ToArray();

                        Navigate<SignUpSafeZoneSelected>(new SignUpSafeZoneSelected(info));
                    }
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception e)
                {
                    Tracer.For(this).With(e).Error("Failed to get sign up info.");
                    _failedOperationViewModel.DisplayForException(e);
                }
                finally
                {
                    _blockingOperationViewModel.ShouldDisplay = false;
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public override void Save([NotNull] IViewModelState state)
        {
            state.Set(nameof(EmailText), _emailText);
            // The email is stored as a string, so Restore below can convert it back into an
            // EmailAddress.
            state.Set("LastSearchEmail", (string)_lastSearchEmail);
        }

        public override void Restore([NotNull] IViewModelState state)
        {
            // EmailText goes through its setter, while _lastSearchEmail is set directly. A
            // restored search email lets OnViewLoaded rerun the last search.
            EmailText = state.GetString(nameof(EmailText));
            _lastSearchEmail = (EmailAddress)state.GetString("LastSearchEmail");
        }
    }
}
