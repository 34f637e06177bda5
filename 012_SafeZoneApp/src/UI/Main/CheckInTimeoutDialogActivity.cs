/*
 * Shows a dialog-themed activity whose only content is an alert built from the recheckintimedout
 * title and description strings. Confirming or cancelling the alert finishes the activity. The
 * alert is created once and then shown and hidden in step with resume and pause.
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
    public class CheckInTimeoutDialogActivity : SolteLio.UI.SolteLioActivity
    {
        private Dialog _dialog;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Remove the window title.
            RequestWindowFeature(WindowFeatures.NoTitle);

            var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(new ContextThemeWrapper(this, Resource.Style.SolteLioTheme));
            builder.SetTitle(Resources.GetString(Resource.String.recheckintimedout_title));
            builder.SetMessage(Resources.GetString(Resource.String.recheckintimedout_description));

            builder.SetPositiveButton(
                Resources.GetString(Resource.String.ok),
                (sender, args) => { Finish(); });

            _dialog = builder.Create();
            _dialog.CancelEvent += (sender, args) => { if (!IsFinishing) Finish(); }; // if user press back button, the window not close, therefore we trigger the cancel event and call Finish manually
            _dialog.OwnerActivity = this;
            // With outside taps disabled, the OK button and back press are the two ways out.
            _dialog.SetCanceledOnTouchOutside(false);
        }

        /// <summary>
        /// Paired with OnResume: the same dialog instance is hidden while paused and shown again on
        /// return, never rebuilt.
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
