/*
 * Shows an update-available alert from an activity that uses a dialog theme. Each of its three
 * buttons reports the choice to the resolved AndroidVersionNotificationService and finishes the
 * activity. The dialog is built once in OnCreate, shown in OnResume and dismissed in OnPause, so
 * it appears only while the activity is in the foreground.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using SolteLio.Applications.Services.Android;
using SolteLio.UI;

namespace SafeZoneApp.UI.Main
{
    [Activity(Label = "SafeZone", Theme = "@style/SolteLioTheme.Dialog")]
	public class SafeZoneAppVersionUpdateDialogActivity : SolteLioActivity
	{
	    private Dialog _dialog = null!;

		protected override void OnCreate(Bundle? savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			RequestWindowFeature(WindowFeatures.NoTitle);
		    // Read from the launching intent; only the Later button uses it, parsing it with
		    // System.Version, which throws if the text is not a valid version.
		    string version = Intent.GetStringExtra("version")!;

		    var builder = new global::AndroidX.AppCompat.App.AlertDialog.Builder(
		        new ContextThemeWrapper(this, Resource.Style.SolteLioTheme_Dialog)
		    );

			builder.SetTitle(Resources.GetString(Resource.String.AppVersionUpdateAvailableTitle));
			builder.SetMessage(Resources.GetString(Resource.String.AppVersionUpdateAvailableMessage));

			builder.SetPositiveButton(Resources.GetString(Resource.String.AppVersionUpdateAvailableUpdate), (sender, args) =>
			{
			    Resolve<AndroidVersionNotificationService>().OnUpdate();
			    Finish();
            });
			builder.SetNeutralButton(Resources.GetString(Resource.String.AppVersionUpdateAvailableNever), (sender, args) =>
			{
                Resolve<AndroidVersionNotificationService>().OnNever();
				Finish();
			});
			builder.SetNegativeButton(Resources.GetString(Resource.String.AppVersionUpdateAvailableLater), (sender, args) =>
			{
                Resolve<AndroidVersionNotificationService>().OnSkip(new Version(version));

				Finish();
			});

			_dialog = builder.Create()!;
            // Cancelling, for example with back, finishes the activity so no empty dialog-themed
            // activity is left on screen; IsFinishing stops a second Finish once the activity is
            // already finishing.
            _dialog.CancelEvent += (sender, args) =>
            {
                if (IsFinishing == false)
                {
                    Finish();
                }
            };
            _dialog.OwnerActivity = this;
            // Touches outside the dialog are ignored, so it closes only through a button or a
            // cancel.
            _dialog.SetCanceledOnTouchOutside(false);
        }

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
