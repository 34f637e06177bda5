/*
 * Asks the user to confirm signing out with OK and cancel buttons. Create is the factory, and
 * OnCreateDialog builds the themed alert. OK reports to the hosting activity through
 * ISignOutDialogCallbacks, and cancel simply dismisses the fragment.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using JetBrains.Annotations;
using SolteLio.UI;
using AndroidX.AppCompat.App;
using Android.Views;

namespace SafeZoneApp.UI.Main
{
    public class SignOutConfirmDialogFragment : SolteLioDialogFragment
    {
        public static SignOutConfirmDialogFragment Create()
        {
            return new SignOutConfirmDialogFragment();
        }

        protected override int GetTheme()
        {
            return Resource.Style.SolteLioTheme;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The builder is disposed on leaving the using block, after Create has already
            // produced the returned dialog.
            using (var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(new ContextThemeWrapper(Activity, Resource.Style.SolteLioTheme)))
            {
                builder.SetTitle(Resources.GetString(Resource.String.signoutconfirm_title));
                builder.SetMessage(Resources.GetString(Resource.String.signoutconfirm_description));
                builder.SetPositiveButton(Resources.GetString(Resource.String.signoutconfirm_ok), OnOkButton);
                // Cancel only dismisses the fragment; no callback is raised.
                builder.SetNegativeButton(Resources.GetString(Resource.String.signoutconfirm_cancel), (sender, args) => { Dismiss(); });
                var myDialog = builder.Create();
                return myDialog;
            }
        }
        private void OnOkButton(object sender, DialogClickEventArgs e)
        {
            // If the hosting activity does not implement ISignOutDialogCallbacks, pressing OK
            // calls nothing.
            if (Activity is ISignOutDialogCallbacks aOkCallback)
                aOkCallback.OnSignOutDialogOk();
        }
    }
}
