/*
 * Launcher screen that asks for an email address and decides how the user signs in. Each text
 * change parses the address, and the EmailAddress setter notifies a binding that enables Next only
 * for a parsed address. Next asks the user service for sign-in info, connects to a host and asks
 * again when one is named, then opens either the SAML page or the password sign-in screen. A wait
 * dialog runs throughout, and its cancel token stops the calls. On each resume, saved credentials
 * send the user straight to the main activity.
 */
using System;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Widget;
using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeTrans.Services;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Hosting.Service;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Net;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using AndroidX.AppCompat.App;
using Android.Views;
using AndroidX.AppCompat.Widget;
using Android.Views.Animations;
using SafeTrans.UI.Main;

namespace SafeTrans.UI.SignIn
{
    [Activity(MainLauncher = true, Label = "SafeTrans", RoundIcon = "@drawable/ic_safetrans_round", Icon = "@drawable/ic_safetrans", Theme = "@style/SolteLioTheme.Light")]
    public class SignInEmailActivity : SolteLioActivityLegacy
    {
        public const string EmailAddressName = "emailAddress";

        private static AndroidSafeTransStaticServices Services => AndroidSafeTransStaticServices.Current;
        private static ICredentialsProviderService CredentialsProviderService => Services.CredentialsProviderService;
        private static IUserClientService UserClientService => Services.UserClientService;
        private static ISignInService SignInService => Services.SignInService;
        private static ISafeTransDevicePermissionsService AppDevicePermissionsService => Services.AppDevicePermissionsService;
        private static IMessageServerService MessageServerService => Services.MessageServerService;
        private static IHostClientService HostClientService => Services.HostClientService;
        private static IHardwareInfoService HardwareInfoService => Services.HardwareInfoService;

        private EmailAddress _emailAddress;
        private TextView _emailEditText;
        private View _emailInvalidImageView;
        private View _nextButton;
        private Android.App.AlertDialog _operationFailedDialog;

        /// <summary>
        /// ClearTop closes the activities above an existing instance of this screen in the task.
        /// </summary>
        public static Intent CreateIntent(Context context)
        {
            var intent = new Intent();
            intent.SetFlags(ActivityFlags.ClearTop);
            intent.SetClass(context, typeof(SignInEmailActivity));
            return intent;
        }

        /// <summary>
        /// The setter raises a change notification, so the binding made in OnCreate re-evaluates
        /// whether Next is enabled.
        /// </summary>
        protected EmailAddress EmailAddress
        {
            get => _emailAddress;
            set
            {
                _emailAddress = value;
                UIHelper.OnPropertyChanged(nameof(EmailAddress));
            }
        }

        protected PleaseWaitDialog PleaseWaitDialog { get; private set; }

        /// <summary>
        /// Dismisses the wait dialog and opens the password sign-in screen for the parsed address.
        /// </summary>
        private void NavigateToEmailSignIn()
        {
            PleaseWaitDialog.Dismiss();
            Intent intent = SignInActivity.CreateIntent(this, _emailAddress);
            StartActivity(intent);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            AndroidSafeTransApplication.Current.SuppressNonCriticalPrompts();

            SetContentView(Resource.Layout.activity_sign_in_email);

            SetToolbar(FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar));

            SupportActionBar.Title = string.Empty;

            _nextButton = FindViewById(Resource.Id.nextButton);
            _emailEditText = FindViewById<TextView>(Resource.Id.signInEmailEdit);
            _emailInvalidImageView = FindViewById(Resource.Id.signInEmailInvalid);

            // Next is enabled exactly when EmailAddress is non-null.
            UIHelper.Bind(this, x => nameof(EmailAddress), x => x.EmailAddress, x => _nextButton.Enabled = x != null);
            _emailEditText.TextChanged += OnEmailEditTextChanged;

            // Created once and reused for every Next tap, with Reset called before each show.
            PleaseWaitDialog = new PleaseWaitDialog(this)
            {
                OwnerActivity = this
            };

            _nextButton.Click += OnNextButtonClick;

            ConfigureServerSelection();
        }


        protected override void OnDestroy()
        {
            base.OnDestroy();
            PleaseWaitDialog?.Dispose();
            _operationFailedDialog?.Dismiss();
        }

        /// <summary>
        /// Text that fails to parse sets EmailAddress to null, which disables Next and shows the
        /// invalid marker.
        /// </summary>
        private void OnEmailEditTextChanged(object sender, TextChangedEventArgs e)
        {
            if (EmailAddress.TryParse(_emailEditText.Text, out var emailAddress))
            {
                EmailAddress = emailAddress;
                _emailInvalidImageView.Visibility = ViewStates.Invisible;
            }
            else
            {
                EmailAddress = null;
                _emailInvalidImageView.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// As an async void handler, nothing awaits it, so every exception has to be caught here.
        /// </summary>
        private async void OnNextButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Switches the credentials provider to anonymous before any lookup is made.
                CredentialsProviderService.CredentialsProvider.SetAnonymous();

                // Next stays disabled while the calls run, so a second tap cannot start another
                // lookup.
                _nextButton.Enabled = false;
                PleaseWaitDialog.Reset();
                PleaseWaitDialog.Message = GetString(Resource.String.signin_email_please_wait);
                PleaseWaitDialog.Show();

                // The options carry the wait dialog's token, so cancelling that dialog cancels
                // each awaited call and lands in the OperationCanceledException handler.
                var asyncOptions = new AsyncOptions(PleaseWaitDialog.CancellationToken);

                var signInInfo = await UserClientService.UserClient.GetSignInInfoAsync(EmailAddress, asyncOptions);

                // When a host id comes back, the client connects to that host and asks again, and
                // the second answer decides between SAML and password sign-in.
                if (signInInfo.HostId != null)
                {
                    await HostClientService.HostClient.ConnectAsync(signInInfo.HostId, asyncOptions);
                    signInInfo = await UserClientService.UserClient.GetSignInInfoAsync(EmailAddress, asyncOptions);
                }

                // The activity may have been destroyed during the awaits, in which case nothing
                // more is shown.
                if (!IsAlive)
                {
                    return;
                }

                if (signInInfo.IsSaml)
                {
                    // Adds the application id and this device's id as query parameters to the SAML
                    // address before opening it.
                    var address = signInInfo.SamlUrl
                        .AppendQuery("applicationId", "com.soltelio.safetrans")
                        .AppendQuery("deviceId", HardwareInfoService.DeviceId);

                    _nextButton.Enabled = true;
                    PleaseWaitDialog.Dismiss();

                    var intent = SamlActivity.CreateIntent(this, EmailAddress, address);
                    StartActivity(intent);
                }
                else
                {
                    _nextButton.Enabled = true;
                    NavigateToEmailSignIn();
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is not logged but shows the same failure alert as any other error.
                // The wait dialog and button are restored before the IsAlive check, so they are
                // usable either way.
                PleaseWaitDialog.Dismiss();
                PleaseWaitDialog.Reset();
                _nextButton.Enabled = true;
                if (!IsAlive)
                {
                    return;
                }
                var title = GetString(Resource.String.signin_failed_title);
                var body = GetString(Resource.String.signin_failed_body);
                ShowFailedDialog(this, title, body);
            }
            catch (Exception ex)
            {
                // Other errors are logged first, then get the same cleanup and alert.
                Tracer.For(this).With(ex).Error("Failed to retrieve user exists.");
                PleaseWaitDialog.Dismiss();
                PleaseWaitDialog.Reset();
                _nextButton.Enabled = true;
                if (!IsAlive)
                {
                    return;
                }
                var title = GetString(Resource.String.signin_failed_title);
                var body = GetString(Resource.String.signin_failed_body);
                ShowFailedDialog(this, title, body);
            }
        }

        /// <summary>
        /// Runs on every return to this screen. Saved credentials start the main activity, and
        /// Finish removes this one from the back stack. Otherwise the initial permission request
        /// starts and its task is not awaited.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            if (SignInService.HasSavedCredentials)
            {
                Intent intent = SafeTransMainActivity.CreateIntent(this);
                StartActivity(intent);
                Finish();
            }
            else
            {
                AppDevicePermissionsService.RequestInitialPermissionsAsync().Ignore();
            }
        }

        /// <summary>
        /// Dismisses both dialogs when the screen leaves view, so they do not stay attached to a
        /// stopped activity.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            PleaseWaitDialog.Dismiss();
            _operationFailedDialog?.Dismiss();
        }

        /// <summary>
        /// Keeps the shown dialog in a field so OnStop and OnDestroy can dismiss it. The OK handler
        /// is empty because the alert closes itself on a button press.
        /// </summary>
        private void ShowFailedDialog(Context context, string title, string body)
        {
            Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder(new ContextThemeWrapper(context, Resource.Style.SolteLioTheme_Light_Dialog_Alert));
            dialog
                .SetTitle(title)
                .SetMessage(body)
                .SetPositiveButton(context.GetString(Resource.String.ok), (o, e) => { });
            _operationFailedDialog = dialog.Show();
        }

        private static void ConfigureServerSelection()
        {
        }
    }
}
