/*
 * Builds a cancelable alert that tells the user the email address is invalid, using the light
 * dialog style; its single back button only dismisses the dialog.
 */
using Android.OS;
using Android.Views;
using SolteLio.UI;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace SafeZoneApp.UI.Welcome
{
    public class InvalidEmailDialogFragment :
        SolteLioDialogFragment
    {
        protected override int GetTheme()
        {
            return Resource.Style.AlertDialogStyleEx_Light;
        }

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var builder = new AlertDialog.Builder(new ContextThemeWrapper(Activity, Resource.Style.AlertDialogStyleEx_Light));
            builder.SetTitle(Resource.String.InvalidEmailDialogResendTitle);
            builder.SetMessage(Resource.String.Page3_InvalidEmail_1);
            builder.SetPositiveButton(Resource.String.BackButton, (sender, args) => { Dismiss(); });
            builder.SetCancelable(true);
            return builder.Create();
        }
    }
}
