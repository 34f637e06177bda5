/*
 * Presents the checkout_dataSaved title and description in a single-button alert hosted by a
 * dialog-themed activity. The alert is built once in OnCreate. It is shown on every resume and
 * dismissed on every pause. The activity finishes when the user presses OK or cancels.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using JetBrains.Annotations;
using Xamarin.Forms;
namespace SafeZoneApp.UI.Main
{
    [Activity(Label = "SafeZone", Theme = "@style/SolteLioTheme.Dialog")]
    public class CheckedOutDialogActivity : SolteLio.UI.SolteLioActivity
    {
        private Dialog _dialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Remove the window title.
            RequestWindowFeature(WindowFeatures.NoTitle);

            var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(new ContextThemeWrapper(this, Resource.Style.SolteLioTheme));
            builder.SetTitle(Resources.GetString(Resource.String.checkout_dataSavedTitle));
            builder.SetMessage(Resources.GetString(Resource.String.checkout_dataSavedDescription));

            // Pressing OK ends the activity; there is no other button.
            builder.SetPositiveButton(
                Resources.GetString(Resource.String.ok),
                (sender, args) => { Finish(); });

            _dialog = builder.Create();
            // A cancel raised by back press finishes the activity unless it is already finishing.
            _dialog.CancelEvent += (sender, args) => { if (!IsFinishing) Finish(); }; // if user press back button, the window not close, therefore we trigger the cancel event and call Finish manually
            _dialog.OwnerActivity = this;
            // Outside touches cannot cancel, keeping the user on this message until OK or back.
            _dialog.SetCanceledOnTouchOutside(false);
        }

        /// <summary>
        /// OnCreate always runs before this, so _dialog is never null here or in OnResume.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            _dialog.Dismiss();
        }

        protected override void OnResume()
        {
            base.OnResume();
            _dialog.Show();
        }
    }
}
