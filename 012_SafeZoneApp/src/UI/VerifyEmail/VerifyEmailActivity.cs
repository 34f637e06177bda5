/*
 * Asks the user to confirm their email address. The address is required from the intent, and a
 * safe zone id is optional. Resend asks the server to send the verification email again. Done
 * checks the sign-in status, scoped to the safe zone when an id is present. If the user is
 * registered, it saves credentials and signs in, or refreshes, and then goes to the main screen.
 * Both requests use the shared PleaseWaitDialog token, so cancelling the dialog or stopping the
 * activity cancels them. Each completion handler dismisses and resets the dialog so it can serve
 * the next request.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

using static SolteLio.Threading.Tasks.TaskExtensions;

namespace SafeZoneApp.UI.VerifyEmail
{
    [Android.App.ActivityAttribute(
        Label = "@string/VerifyEmailActivityTitle",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Light",
        ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class VerifyEmailActivity : SolteLioActivity
    {
        private View _cancelButton;
        private View _doneButton;
        private XServerId _safeZoneId;
        private EmailAddress _emailAddress;
        private TextView _emailTextView;
        private PleaseWaitDialog _pleaseWaitDialog;
        private View _resendButton;

        /// <summary>
        /// Without a safe zone id, OnCreate reads null and Done uses the unscoped status query.
        /// </summary>
        public static Intent CreateIntent([NotNull] Context context, [NotNull] EmailAddress emailAddress)
        {
            var intent = new Intent(context, typeof(VerifyEmailActivity));
            intent.PutExtra("emailAddress", emailAddress);
            return intent;
        }

        public static Intent CreateIntent([NotNull] Context context, [NotNull] XServerId safeZoneId, [NotNull] EmailAddress emailAddress)
        {
            var intent = new Intent(context, typeof(VerifyEmailActivity));
            intent.PutExtra("safeZoneId", safeZoneId);
            intent.PutExtra("emailAddress", emailAddress);
            return intent;
        }

        public override void OnBackPressed()
        {
            ShowCancelDialog();
        }

        private IUserClientService UserClientService => Resolve<IUserClientService>();
        private ISignInService SignInService => Resolve<ISignInService>();
        private ISafeZoneService SafeZoneService => Resolve<ISafeZoneService>();

        /// <summary>
        /// Built on each access, so each request takes the token current at that moment, which is
        /// the fresh one after the dialog's Reset.
        /// </summary>
        private AsyncOptions AsyncOptions
            => new AsyncOptions(_pleaseWaitDialog.CancellationToken);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Missing extras give null; the safe zone id is optional, but the email address is
            // checked below.
            _safeZoneId = (XServerId)Intent.GetStringExtra("safeZoneId");
            _emailAddress = (EmailAddress)Intent.GetStringExtra("emailAddress");

            // Without an email address there is nothing to show or resend, so the activity closes
            // with a generic error.
            if (_emailAddress == null)
            {
                Toast.MakeText(this, Resource.String.UnexpectedError, ToastLength.Short).Show();
                Finish();
                return;
            }

            SetContentView(Resource.Layout.VerifyEmailActivity);
            SetToolbar(FindViewById<Toolbar>(Resource.Id.toolbar));

            _emailTextView = FindViewById<TextView>(Resource.Id.emailTextView);
            _emailTextView.Text = _emailAddress;

            _resendButton = FindViewById(Resource.Id.resendButton);
            _doneButton = FindViewById(Resource.Id.doneButton);
            _cancelButton = FindViewById(Resource.Id.cancelButton);

            _resendButton.Click += OnResendButton;
            _doneButton.Click += OnDoneButton;
            _cancelButton.Click += (sender, args) => { ShowCancelDialog(); };

            // OwnerActivity is set so that the dialog's cancel handler can load the cancelled
            // message from resources.
            _pleaseWaitDialog = new PleaseWaitDialog(this) {OwnerActivity = this};
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // The null check covers an OnCreate that finished early because no email address was
            // present.
            _pleaseWaitDialog?.Dispose();
        }

        private void OnDoneButton(object sender, System.EventArgs e)
        {
            _pleaseWaitDialog.Message = _pleaseWaitDialog.Message = Resources.GetString(Resource.String.VerifyingEmailChangeProgress);
            _pleaseWaitDialog.Show();

            // A present id limits the status query to that safe zone; both branches finish in the
            // same handler.
            if ((XId)_safeZoneId != null)
            {
                UIHelper.ContinueOnContextSafe(
                    XSafeZoneUserSignInStatusQueries.GetSignInStatusAsync(UserClientService.UserClient, _safeZoneId, AsyncOptions),
                    OnGetSignInStatusCompleted);
            }
            else
            {
                UIHelper.ContinueOnContextSafe(
                    XSafeZoneUserSignInStatusQueries.GetSignInStatusAsync(UserClientService.UserClient, AsyncOptions),
                    OnGetSignInStatusCompleted);
            }
        }

        /// <summary>
        /// A cancelled task matches neither branch, so it shows no toast; the dialog is still
        /// dismissed and reset.
        /// </summary>
        private void OnSendVerifyEmailCompleted(System.Threading.Tasks.Task task)
        {
            if (task.IsRanToCompletion())
                Toast.MakeText(this, Resources.GetString(Resource.String.EmailResent), ToastLength.Long).Show();
            else if (task.IsFaulted)
                Toasts.ShowError(this, task.Exception, ToastLength.Long);

            _pleaseWaitDialog.Dismiss();
            _pleaseWaitDialog.Reset();
        }

        private void OnGetSignInStatusCompleted(System.Threading.Tasks.Task<XSafeZoneUserSignInStatus> task)
        {
            // Dismissing first means the dialog is gone before any toast or navigation.
            _pleaseWaitDialog.Dismiss();
            _pleaseWaitDialog.Reset();

            if (task.IsRanToCompletion())
            {
                var result = task.Result;

                // The user has verified. On a first sign-in the credentials are saved and the user
                // is signed in; otherwise the existing session is refreshed. In both cases the app
                // moves to the main screen.
                if (result.IsRegistered)
                {
                    if (!SignInService.HasSavedCredentials)
                    {
                        SignInService.SaveCredentials();
                        SignInService.SignIn();
                    }
                    else
                    {
                        SafeZoneService.Refresh();
                    }

                    var intent = Welcome.WelcomeActivity.CreateNavigateToMainIntent(this);
                    StartActivity(intent);
                }
                else
                    Toast.MakeText(this, Resources.GetString(Resource.String.VerifyEmailChangeWaiting), ToastLength.Long).Show();
            }
            else if (task.IsFaulted)
                Toasts.ShowError(this, task.Exception, ToastLength.Long);
        }

        private void OnResendButton(object sender, System.EventArgs e)
        {
            _pleaseWaitDialog.Message = Resources.GetString(Resource.String.ResenderWaitDialogProgress);
            _pleaseWaitDialog.Show();

            var task = UserClientService.UserClient.SendVerifyEmailAsync(_emailAddress, AsyncOptions);

            UIHelper.ContinueOnContextSafe(task, OnSendVerifyEmailCompleted);
        }

        protected override void OnStop()
        {
            base.OnStop();

            // Stopping the dialog cancels its token, which cancels any pending request; Reset
            // gives a fresh token for when the user comes back.
            _pleaseWaitDialog.Dismiss();
            _pleaseWaitDialog.Reset();
        }

        /// <summary>
        /// Asks for confirmation before leaving. With saved credentials the activity just finishes.
        /// Otherwise Welcome is started with ClearTop, which clears the activities above an
        /// existing Welcome instance in the task.
        /// </summary>
        private void ShowCancelDialog()
        {
            using (var builder = new AlertDialog.Builder(new ContextThemeWrapper(this, Resource.Style.AlertDialogStyleEx_Light)))
            {
                builder.SetTitle(Resources.GetString(Resource.String.VerifyEmailCancelDialogTitle));
                builder.SetMessage(Resources.GetString(Resource.String.VerifyEmailCancelDialogMessage));
                builder.SetPositiveButton(Resources.GetString(Resource.String.CancelButton), (sender, args) =>
                {
                    if (SignInService.HasSavedCredentials)
                    {
                        Finish();
                    }
                    else
                    {
                        using (var intent = new Intent(this, typeof(Welcome.WelcomeActivity)))
                        {
                            intent.SetFlags(ActivityFlags.ClearTop);
                            StartActivity(intent);
                        }
                    }
                });
                // The back choice only closes the confirmation and stays on this screen.
                builder.SetNegativeButton(Resources.GetString(Resource.String.BackButton), (sender, args) => { });
                builder.Create().Show();
            }
        }
    }
}
