/*
 * Shows the pre-sign-in screen for an email address and lets the user ask for a password-reset
 * email to be sent again. CreateIntent stores the address as a string extra. OnCreate wires the
 * resend button. A click disables the button, shows the wait dialog, switches the shared
 * credentials provider to anonymous and starts the reset request. OnResetPasswordCompleted then
 * re-enables the button and reports the result.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;

namespace SafeZoneApp.UI.SignIn
{
    [Activity(
        Label = "@string/PreSignInActivityTitle",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Light",
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class PreSignInActivity : SignInActivityBase
    {
        private View _resendButton;
        
        /// <summary>
        /// Read from the static Current instance on every access, so each use sees whichever
        /// services object is current at that moment.
        /// </summary>
        private static AndroidSafeZoneAppStaticServices Services
            => AndroidSafeZoneAppStaticServices.Current;
        
        private static ICredentialsProviderService CredentialsProviderService
            => Services.CredentialsProviderService;

        private static IUserClientService UserClientService 
            => Services.UserClientService;
        
        /// <summary>
        /// Show the initial pre-login page.
        ///
        /// The email address is used as context only.
        /// </summary>
        public static Intent CreateIntent([NotNull] Context context,
            [NotNull] EmailAddress emailAddress)
        {
            var intent = new Intent(context, typeof(PreSignInActivity));
            // Stored as a plain string under the "emailAddress" key through the explicit string
            // conversion of EmailAddress.
            intent.PutExtra("emailAddress", (string)emailAddress);
            return intent;
        }

        protected override int GetLayoutResourceId()
        {
            return Resource.Layout.PreSignInFragment;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // The button must exist in the layout returned by GetLayoutResourceId, or the handler
            // attachment below fails.
            _resendButton = FindViewById(Resource.Id.btSignInResend);
            _resendButton.Click += OnResendButtonClicked;
        }

        private void OnResetPasswordCompleted(Task task)
        {
            // Re-enabled on every outcome, including cancellation, so the user can retry; the
            // dialog is dismissed and reset before any message appears.
            _resendButton.Enabled = true;
            PleaseWaitDialog.Dismiss();
            PleaseWaitDialog.Reset();

            if (task.IsRanToCompletion())
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.ResetPasswordEmailSentConfirmation), ToastLength.Long).Show();
            }
            else
            {
                // A cancelled task matches neither branch, so cancellation closes the dialog
                // without any message.
                if (task.IsFaulted)
                {
                    Toasts.ShowError(this, task.Exception, ToastLength.Long);
                }
            }
        }

        private void OnResendButtonClicked(object sender, EventArgs e)
        {
            // Stays disabled until OnResetPasswordCompleted runs, which blocks a second request
            // while one is in flight.
            _resendButton.Enabled = false;
            PleaseWaitDialog.Message = Resources.GetString(Resource.String.PleaseWaitSendingEmail);
            PleaseWaitDialog.Show();
            
            // The provider is set to anonymous before the request is created and is not switched
            // back in this class.
            CredentialsProviderService.CredentialsProvider.SetAnonymous();
            // The finished task is handed to OnResetPasswordCompleted, which updates views and the
            // dialog.
            UIHelper.ContinueOnContextSafe(UserClientService.UserClient.ResetPasswordAsync(EmailAddress, AsyncOptions),
                OnResetPasswordCompleted);
        }
    }
}
