/*
 * Configures the foreground location service behind the background service: its notification uses
 * the Icon drawable, and tapping the notification opens the non-bypassable screen check activity.
 */
using Android.Content;
using Android.Content.PM;
using Android.Util;
using SolteLio.Applications.Services.Android;
using SolteLio.Diagnostics;
using SafeZoneApp.UI.Main;

namespace SafeZoneApp.AndroidServices
{
    /// <summary>
    /// Foreground service used for <see cref="SafeZoneAppBackgroundService"/>.
    /// </summary>
    [Android.App.Service(Label = "SafeZone", Icon = "@drawable/Icon", RoundIcon = "@drawable/RoundIcon", ForegroundServiceType = ForegroundService.TypeLocation)]
    public class SafeZoneAppBackgroundAndroidService : AndroidBackgroundAndroidService
    {
        /// <inheritdoc />
        protected override int IconResourceId => Resource.Drawable.Icon;

        /// <inheritdoc />
        protected override Intent CreateNotificationTouchIntent()
        {
            // Built from the application context and targets that screen check activity.
            return new Intent(Android.App.Application.Context, typeof(SafeZoneAppNonBypassableScreenCheckActivity));
        }
    }
}
