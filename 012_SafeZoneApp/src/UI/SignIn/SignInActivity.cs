/*
 * Sign-in screen that adds a forgot-password link to the shared sign-in base activity. A click
 * disables the link, shows the please-wait dialog, switches the credentials provider to anonymous,
 * and starts a password reset for the base's EmailAddress. The completion handler re-enables the
 * link and closes and resets the dialog. It then shows a confirmation dialog on success or an
 * error toast on failure.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Messaging.Services;
using SolteLio.Net;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SafeZoneApp.UI.PasswordReset;
using System;
using System.Threading.Tasks;
using Android.Widget;
using SolteLio;
using SolteLio.SafeZone.Users.Service;
using SolteLio.SafeZone.Users.Service.Models;
using SolteLio.Applications.SafeZoneApp;

namespace SafeZoneApp.UI.SignIn
{
    [Activity(Label="@string/SignInActivityTitle",
              Icon = "@drawable/Icon",
              RoundIcon = "@drawable/RoundIcon",
              Theme = "@style/SolteLioTheme.Light",
              ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SignInActivity : SignInActivityBase
    {
        static AndroidSafeZoneAppStaticServices Services => AndroidSafeZoneAppStaticServices.Current;
        static ICredentialsProviderService CredentialsProviderService => Services.CredentialsProviderService;
        static IUserClientService UserClientService => Services.UserClientService;
        
        View _resetPasswordButton;

        /// <summary>
        /// The address is stored as a string extra named emailAddress; the explicit cast converts
        /// the EmailAddress value to a string.
        /// </summary>
        public static Intent CreateIntent([NotNull] Context context, [NotNull] EmailAddress emailAddress)
        {
            var intent = new Intent(context, typeof(SignInActivity));
            intent.PutExtra("emailAddress", (string)emailAddress);
            return intent;
        }

        protected override int GetLayoutResourceId() => Resource.Layout.SignInActivity;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _resetPasswordButton = FindViewById<View>(Resource.Id.forgot_password_link);
            // The view looked up by forgot_password_link must exist in the layout, because its
            // Click event is subscribed without a null check.
            _resetPasswordButton.Click += OnForgotPasswordLinkClick;
        }

        /// <summary>
        /// A cancelled task matches neither branch below: the link and dialog are restored, but
        /// nothing else is shown.
        /// </summary>
        private void OnResetPasswordCompleted(Task task)
        {
            _resetPasswordButton.Enabled = true;
            PleaseWaitDialog.Dismiss();
            PleaseWaitDialog.Reset();

            if (task.IsRanToCompletion())
            {
                var fragment = new PasswordResetSentDialogFragment();
                fragment.Show(SupportFragmentManager, "dialog");
            }
            else if (task.IsFaulted)
            {
                Toasts.ShowError(this, task.Exception, ToastLength.Long);
            }
        }

        private void OnForgotPasswordLinkClick(object sender, EventArgs e)
        {
            // Disabling the link until OnResetPasswordCompleted runs keeps a second click from
            // starting another reset while one is pending.
            _resetPasswordButton.Enabled = false;
            PleaseWaitDialog.Message = Resources.GetString(Resource.String.PleaseWaitMessage_PasswordReset);
            PleaseWaitDialog.Show();
            // Anonymous credentials are set before ResetPasswordAsync is called, so the reset
            // request is made without a signed-in user.
            CredentialsProviderService.CredentialsProvider.SetAnonymous();
            // OnResetPasswordCompleted receives the finished task from ResetPasswordAsync through
            // UIHelper.ContinueOnContextSafe. The handler then updates the link, the dialog and
            // the fragment manager.
            UIHelper.ContinueOnContextSafe(UserClientService.UserClient.ResetPasswordAsync(EmailAddress, AsyncOptions), OnResetPasswordCompleted);
        }
    }
}
