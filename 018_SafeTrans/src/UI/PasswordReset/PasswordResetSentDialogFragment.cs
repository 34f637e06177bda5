/*
 * Shows a themed alert confirming that a password reset was sent, with one OK button that
 * dismisses it. However the alert closes, OnDismiss tells the hosting activity if that activity
 * implements the callback interface.
 */
using Android.Content;
using AndroidX.AppCompat.App;
using Android.OS;
using Android.Views;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol.Errors;
using SolteLio.UI;

namespace SafeTrans.UI.PasswordReset
{
    public class PasswordResetSentDialogFragment : SolteLioDialogFragment
    {
        protected override int GetTheme() => Resource.Style.SolteLioTheme_Light_Dialog_Alert;

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            AndroidX.AppCompat.App.AlertDialog.Builder dialog = new AlertDialog.Builder(new ContextThemeWrapper(Activity, GetTheme()));
            dialog.SetTitle(Resource.String.pass_reset_succ_title); 
            dialog.SetMessage(Resource.String.pass_reset_succ_body); 

            dialog.SetPositiveButton(Resource.String.ok, (sender, args) => Dismiss());

            // Being cancelable lets the back button dismiss the alert too, and that path still
            // reaches OnDismiss.
            dialog.SetCancelable(true);

            return dialog.Create();
        }

        /// <summary>
        /// The activity is checked with as, so a host without the interface gets no call.
        /// </summary>
        public override void OnDismiss(IDialogInterface dialog)
        {
            (Activity as IPasswordResetSentDialogCallbacks)?.OnPasswordResentSendDialogDismissed();

            base.OnDismiss(dialog);
        }
    }
}
