/*
 * Opens the url from a tapped notification in another app and finishes without showing any UI of
 * its own. It cancels the notification when the intent carries a nonzero id, reads the
 * notificationUrl extra, and starts a view intent for it when the extra is present.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using SolteLio.UI;

namespace SafeZoneApp.UI.Notification
{
    /// <summary>
    /// Launches when an notification in an alert mode with a url is received
    /// </summary>
    [Activity(Label="SafeZone", Theme="@style/SolteLioTheme.Dialog")]
    public class UrlActivity : Activity
    {
        /// <summary>
        /// The uri is parsed inside the try block. A ParseException is silently ignored, and a
        /// missing handler app shows a short error toast. The activity finishes in both cases.
        /// </summary>
        void LaunchBrowserActivity(string url)
        {
            using (var intent = new Intent())
            {
                try
                {
                    intent.SetAction(Intent.ActionView);
                    intent.AddFlags(ActivityFlags.SingleTop);
                    intent.SetData(Uri.Parse(url));
                    StartActivity(intent);
                }
                catch (ActivityNotFoundException e)
                {
                    Toasts.ShowError(this, e, ToastLength.Short);
                }
                catch (ParseException)
                {}
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            RequestWindowFeature(WindowFeatures.NoTitle);

            var notificationManager = (NotificationManager) GetSystemService(NotificationService);

            var notificationId = Intent.GetIntExtra("notificationId", 0);

            if (notificationManager != null && notificationId != 0)
            {
                notificationManager.Cancel(notificationId);
            }

            var url = Intent.GetStringExtra("notificationUrl");
            // If the notificationUrl extra is absent, no browser is launched and the activity just
            // finishes.
            if (url != null)
            {
                LaunchBrowserActivity(url);
            }

            // Finish is called whether or not the browser started, because this activity exists
            // only to forward the url.
            if (!IsFinishing)
                Finish();
        }

        /// <summary>
        /// Only the Intent property is updated here. OnCreate does not run again, so a relaunch of
        /// a live instance does not open its url.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            Intent = intent;
            base.OnNewIntent(intent);
        }
    }
}
