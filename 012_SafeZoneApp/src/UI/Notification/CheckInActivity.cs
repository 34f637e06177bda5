/*
 * Handles a tapped check-in notification and finishes itself without showing a screen. It cancels
 * the notification when the intent carries a nonzero id, then asks for check-in permissions and
 * checks in only when they are allowed.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.UI;

namespace SafeZoneApp.UI.Notification
{
    /// <summary>
    /// Launches when a check-in notification is selected. This background activity requests
    /// permissions and performs the check-in operation.
    /// </summary>
    [Activity(Label="SafeZone", Theme="@style/SolteLioTheme.Dialog")]
    public class CheckInActivity : SolteLioActivity
    {
        ISafeZoneAppDevicePermissionsService AppDevicePermissionsService => Resolve<ISafeZoneAppDevicePermissionsService>();
        ICheckInService CheckInService => Resolve<ICheckInService>();
        
        /// <summary>
        /// The method is async void, so the permission request's await hands control back to
        /// Android, and the remaining steps run later, after the request completes.
        /// </summary>
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            RequestWindowFeature(WindowFeatures.NoTitle);

            var notificationManager = (NotificationManager) GetSystemService(NotificationService);

            var notificationId = Intent.GetIntExtra("notificationId", 0);

            if (notificationManager != null && notificationId != 0)
            {
                notificationManager.Cancel(notificationId);
            }

            var result = await AppDevicePermissionsService.RequestCheckInPermissionsAsync();

            // If IsAlive is false after the await, the method returns early and skips both the
            // check-in and Finish.
            if (!IsAlive)
                return;

            if (result == DevicePermissionRequestResult.Allowed)
                CheckInService.CheckIn(false);

            if (!IsFinishing)
                Finish();
        }

        /// <summary>
        /// Only the Intent property is replaced; OnCreate does not run again for a relaunch of an
        /// existing instance, so the check-in steps are not repeated for the new intent.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            Intent = intent;
            base.OnNewIntent(intent);
        }
    }
}
