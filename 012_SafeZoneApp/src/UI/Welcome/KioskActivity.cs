/*
 * An exported launcher entry point with a fixed component name that runs the SplashActivity flow
 * with IsKioskMode set to true.
 */
using SolteLio.Applications.SafeZoneApp.Kiosk.Service;

namespace SafeZoneApp.UI.Welcome
{
    [Android.App.ActivityAttribute(
        Name = "com.soltelio.safezoneapp.KioskActivity",
        Exported = true,
        Label = "SafeZone",
        Icon = "@drawable/Icon",
        RoundIcon = "@drawable/RoundIcon",
        Theme = "@style/SolteLioTheme.Dark",
        ScreenOrientation = global::Android.Content.PM.ScreenOrientation.Portrait)]
    public class KioskActivity : SplashActivity
    {
        protected override bool IsKioskMode => true;
    }
}
