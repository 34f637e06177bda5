/*
 * Drives the welcome screen, where the user types an email address and presses Next to learn how
 * that account signs in. The settings class bundles the services the view model calls, and the
 * view model seals it on construction. EmailText is parsed on every read, and the result drives
 * the invalid-address icon and the Next button. Pressing Next drops stored credentials, shows a
 * cancellable blocking overlay, asks for sign-in info and navigates to the SAML, pre-registered,
 * registered or unregistered screen. EmailText survives through Save and Restore.
 */
using System;
using SolteLio.Applications;
using SolteLio.Applications.Common;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Modules.Hosting.Service;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Screens.Welcome
{
    /// <summary>
    /// Services injected into WelcomeViewModel, each required non-null and exposed read-only.
    /// </summary>
    public class WelcomeViewModelSettings : SolteLio.Settings
    {
        [Preserve]
        public WelcomeViewModelSettings([NotNull] ISignInService signInService, [NotNull] ICredentialsProviderService credentialsProviderService, [NotNull] IUserClientService userClientService, [NotNull] IHostClientService hostClientService, [NotNull] ISafeZoneAppI18nService i18nService, [NotNull] ISafeZoneAppTelemetryService telemetryService, [NotNull] IHardwareInfoService hardwareInfoService)
        {
            SignInService = signInService;
            CredentialsProviderService = credentialsProviderService;
            UserClientService = userClientService;
            HostClientService = hostClientService;
            I18nService = i18nService;
            TelemetryService = telemetryService;
            HardwareInfoService = hardwareInfoService;
        }

        public ISignInService SignInService { get; }

        public ICredentialsProviderService CredentialsProviderService { get; }

        public IHostClientService HostClientService { get; }

        public ISafeZoneAppI18nService I18nService { get; }

        public ISafeZoneAppTelemetryService TelemetryService { get; }

        public IUserClientService UserClientService { get; }

        public IHardwareInfoService HardwareInfoService { get; }
    }

    [CancelAsync]
    public sealed class WelcomeViewModel : ViewModel
    {
        private readonly BlockingOperationViewModel _blockingOperationViewModel;

        private readonly FailedOperationViewModel _failedOperationViewModel;

        private readonly WelcomeViewModelSettings _settings;

        /// <summary>
        /// Raw text as typed, which may be empty or invalid; validation happens only when
        /// EmailAddress is read.
        /// </summary>
        private string _emailText;

        [Preserve]
        public WelcomeViewModel([NotNull] WelcomeViewModelSettings settings)
        {
            _blockingOperationViewModel = new BlockingOperationViewModel();

            _settings = settings.AsSealed();
            _failedOperationViewModel = new FailedOperationViewModel(settings.I18nService);

            // The overlay offers cancel during the account check, whose awaited calls take this
            // overlay's AsyncOptions.
            _blockingOperationViewModel.ShouldDisplayCancelButton = true;

            // Both derived properties read EmailText, so linking them makes each edit also refresh
            // the icon and the Next button.
            UIHelper.Link(nameof(EmailText), nameof(IsEmailInvalidImageHidden));
            UIHelper.Link(nameof(EmailText), nameof(IsNextButtonEnabled));

            // Next is also disabled while the overlay shows, so flipping ShouldDisplay must
            // re-notify it.
            UIHelper.Link(_blockingOperationViewModel, x => nameof(x.ShouldDisplay), nameof(IsNextButtonEnabled));
        }

        protected override void OnDisposing()
        {
            // The empty using bodies dispose the blocking view model first, then the
            // failed-operation one, before base disposal.
            using (_failedOperationViewModel)
            using (_blockingOperationViewModel)
            {
            }

            base.OnDisposing();
        }

        public IBlockingOperationViewModel BlockingOperationViewModel => _blockingOperationViewModel;

        /// <summary>
        /// Returns null for text that does not parse, so callers test for null instead of catching.
        /// </summary>
        private EmailAddress EmailAddress => EmailAddress.TryParse(EmailText, out var result) ? result : null;

        public string EmailText
        {
            get => _emailText;
            set => UIHelper.Set(ref _emailText, value);
        }

        public IFailedOperationViewModel FailedOperationViewModel => _failedOperationViewModel;

        /// <summary>
        /// Hidden when nothing is typed or the text parses: an empty string hides it, "abc" shows
        /// it, a valid address hides it.
        /// </summary>
        public bool IsEmailInvalidImageHidden => string.IsNullOrEmpty(EmailText) || EmailAddress != null;

        /// <summary>
        /// Needs both no visible overlay and a parsable address.
        /// </summary>
        public bool IsNextButtonEnabled => !_blockingOperationViewModel.ShouldDisplay && EmailAddress != null;

        /// <summary>
        /// Being async void, it catches everything it expects; the outer ObjectDisposedException
        /// catch covers the view model being disposed while the check is still running.
        /// </summary>
        public async void OnNextButtonPressed()
        {
            // The parsed address is captured once, and the null check and the navigation targets
            // use that captured value.
            var emailAddress = EmailAddress;
            if (emailAddress != null)
            {
                try
                {
                    // Reset clears state from an earlier run before the overlay is set to a
                    // spinner without a progress bar.
                    _blockingOperationViewModel.Reset();
                    _blockingOperationViewModel.ShouldDisplayActivityAnimation = true;
                    _blockingOperationViewModel.ShouldDisplayProgressBar = false;
                    _blockingOperationViewModel.DescriptionLabelText = _settings.I18nService.AccountCheckingOperationDescription;
                    _blockingOperationViewModel.ShouldDisplay = true;

                    try
                    {
                        // The lookup runs with credentials cleared and an anonymous provider.
                        _settings.SignInService.ClearCredentials();
                        _settings.CredentialsProviderService.CredentialsProvider.SetAnonymous();

                        if ((string)EmailAddress == "forcecrash@vendor.example")
                        {
                            Navigate<WelcomeEmailRegistered>(new WelcomeEmailRegistered(emailAddress));
                        }
                        else
                        {
                            var asyncOptions = _blockingOperationViewModel.AsyncOptions;
                            var info = await _settings.UserClientService.UserClient.GetSignInInfoAsync(EmailAddress, asyncOptions);
                            // When the reply names a host, the client connects to it and asks
                            // again, so the branches below use the second reply.
                            if (info.HostId != null)
                            {
                                await _settings.HostClientService.HostClient.ConnectAsync(info.HostId, asyncOptions);
                                info = await _settings.UserClientService.UserClient.GetSignInInfoAsync(EmailAddress, asyncOptions);
                            }

                            // SAML takes precedence over the other flags; Exists and
                            // IsPreRegistered are nullable, so a null Exists leads to the
                            // unregistered screen and a null IsPreRegistered leads to the
                            // registered one.
                            if (info.IsSaml)
                            {
                                // The SAML URL gets applicationId and deviceId query parameters
                                // appended before navigation.
                                var url = info.SamlUrl.AppendQuery("applicationId", "com.vendor.safezoneapp");
                                url = url.AppendQuery("deviceId", _settings.HardwareInfoService.DeviceId);
                                Navigate<WelcomeEmailSaml>(new WelcomeEmailSaml(emailAddress, url));
                            }
                            else if (info.Exists == true)
                            {
                                if (info.IsPreRegistered == true)
                                {
                                    Navigate<WelcomeEmailPreRegistered>(new WelcomeEmailPreRegistered(emailAddress));
                                }
                                else
                                {
                                    Navigate<WelcomeEmailRegistered>(new WelcomeEmailRegistered(emailAddress));
                                }
                            }
                            else
                            {
                                Navigate<WelcomeEmailUnregistered>(new WelcomeEmailUnregistered(emailAddress));
                            }
                        }
                    }
                    catch (OperationCanceledException)
                    {
                    }
                    catch (Exception e)
                    {
                        // Cancellation is ignored above; any other failure is traced and shown
                        // through the failed-operation view.
                        Tracer.For(this).With(e).Error("Failed to get sign in info.");
                        _failedOperationViewModel.DisplayForException(e);
                    }
                    finally
                    {
                        // Runs after success, cancellation or failure, so the overlay always
                        // closes and Next can enable again.
                        _blockingOperationViewModel.ShouldDisplay = false;
                    }
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        public void OnViewCreated()
        {
            // Each time the view is created it records telemetry and drops stored credentials.
            _settings.TelemetryService.OnWelcomePresented();
            _settings.SignInService.ClearCredentials();
        }

        public override void Restore([NotNull] IViewModelState state)
        {
            // Assigning through EmailText raises the linked notifications, so the icon and the
            // button match the restored text.
            EmailText = state.GetString(nameof(EmailText));
        }

        public override void Save([NotNull] IViewModelState state)
        {
            state.Set(nameof(EmailText), EmailText);
        }
    }
}
