/*
 * Declares a foreground Android service of the location type. It supplies the icon id for the
 * service notification, and the intent that opens the screen-check activity when that notification
 * is touched.
 */
using Android.App;
using Android.Content;
using SolteLio.Applications.Services.Android;
using SafeTrans.UI.Main;

namespace SafeTrans.AndroidServices;

[Service(Label = "SafeTrans", Icon = "@drawable/SafeTransNotifyIcon",
    ForegroundServiceType = global::Android.Content.PM.ForegroundService.Location)]
public class SafeTransBackgroundAndroidService : AndroidBackgroundAndroidService
{
    public const int IconResourceId = 2131230979;

    protected override int IconResourceIdCore => IconResourceId;

    protected override Intent CreateNotificationTouchIntentCore()
    {
        return CreateNotificationTouchIntent();
    }

    /// <summary>
    /// Static, so other code can build the same touch intent without a service instance. It uses
    /// the application context.
    /// </summary>
    public static Intent CreateNotificationTouchIntent()
    {
        return new Intent(Application.Context, typeof(SafeTransNonBypassableScreenCheckActivity));
    }
}
