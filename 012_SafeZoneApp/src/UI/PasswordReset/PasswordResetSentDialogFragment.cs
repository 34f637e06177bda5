/*
 * Shows a themed alert dialog saying a password reset was sent, with one OK button. On any
 * dismissal, the hosting activity is notified if it implements IPasswordResetSentDialogCallbacks,
 * and then base dismissal handling runs.
 */
using Android.App;
using Android.Content;
using Android.Views;
using SolteLio.UI;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;


namespace SafeZoneApp.UI.PasswordReset
{
    public class PasswordResetSentDialogFragment : SolteLioDialogFragment
    {
        protected override int GetTheme()
        {
            return Resource.Style.SolteLioDialogTheme;
        }


        public override Dialog OnCreateDialog(Android.OS.Bundle savedInstanceState)
        {
            // The ContextThemeWrapper applies the dialog theme to the builder's own views, not
            // only to the fragment through GetTheme.
            AlertDialog.Builder builder =
                new AlertDialog.Builder(new ContextThemeWrapper(Activity, Resource.Style.SolteLioDialogTheme));

            builder.SetTitle(Resource.String.PasswordResetSentDialogTitle);
            builder.SetMessage(Resource.String.PasswordResetSentDialogMessage);

            builder.SetPositiveButton(Resource.String.DialogButtonOk, (sender, args) => Dismiss());
            // Because the dialog is cancelable, back or an outside touch also dismisses it, and
            // that path still reaches OnDismiss and so the callback.
            builder.SetCancelable(true);

            return builder.Create();
        }


        public override void OnDismiss(IDialogInterface dialog)
        {
            if (Activity is IPasswordResetSentDialogCallbacks callbacks)
            {
                callbacks.OnPasswordResentSendDialogDismissed();
            }

            base.OnDismiss(dialog);
        }
    }
}
