/*
 * Shows an alert offering the new version named in the "version" extra, with update, never and
 * skip buttons. Each button reports its choice to AndroidVersionNotificationService and then
 * finishes the activity, and cancelling the dialog finishes it too. The dialog is built once in
 * OnCreate, then shown on every resume and dismissed on every pause, so both rely on OnCreate
 * having run first.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using SolteLio.Applications.Services.Android;
using SolteLio.UI;

namespace SafeTrans.UI.Main
{
    /// <summary>
    /// Asks whether to update to the new version given in the "version" extra: update now, never
    /// ask again, or skip this version.
    /// </summary>
    [Activity(Label = "SafeTrans", Theme = "@style/SolteLioTheme.Light.Dialog.Alert")]
    public class SafeTransVersionUpdateDialogActivity : SolteLioActivity
    {
        /// <summary>
        /// Set in OnCreate, which Android runs before OnResume or OnPause touch it.
        /// </summary>
        private Dialog _dialog = null!;

        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Must be requested before any content is added to the window.
            RequestWindowFeature(WindowFeatures.NoTitle);
            // The value is parsed only when Skip is pressed, where "2.3.1" becomes Version 2.3.1;
            // a value Version cannot parse throws there, not here.
            string version = Intent.GetStringExtra("version")!;

            var builder = new global::AndroidX.AppCompat.App.AlertDialog.Builder(
                new ContextThemeWrapper(this, Resource.Style.SolteLioTheme_Light_Dialog_Alert)
            );

            builder.SetTitle(Resources.GetString(Resource.String.VersionNotificationTitle));
            builder.SetMessage(Resources.GetString(Resource.String.VersionNotificationBody));

            builder.SetPositiveButton(Resources.GetString(Resource.String.VersionNotificationUpdate), (sender, args) =>
            {
                Resolve<AndroidVersionNotificationService>().OnUpdate();
                Finish();
            });
            builder.SetNeutralButton(Resources.GetString(Resource.String.VersionNotificationNever), (sender, args) =>
            {
                Resolve<AndroidVersionNotificationService>().OnNever();
                Finish();
            });
            builder.SetNegativeButton(Resources.GetString(Resource.String.VersionNotificationSkip), (sender, args) =>
            {
                Resolve<AndroidVersionNotificationService>().OnSkip(new Version(version));
                Finish();
            });

            _dialog = builder.Create()!;
            // Outside touches are turned off below, so cancel comes from the back key; the check
            // skips Finish when the activity is already finishing.
            _dialog.CancelEvent += (sender, args) =>
            {
                if (IsFinishing == false)
                {
                    Finish();
                }
            };
            _dialog.OwnerActivity = this;
            _dialog.SetCanceledOnTouchOutside(false);
        }

        /// <summary>
        /// Dismissed on pause and shown again on resume, so the dialog never outlives the
        /// activity window.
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
