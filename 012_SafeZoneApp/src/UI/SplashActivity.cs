namespace SafeZoneApp.UI
{
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Net.Http;
using System.Reactive.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using SolteLio.Applications.Models;
using SolteLio.Applications.SafeZoneApp.Screens.Welcome;
using SolteLio.Applications.Services;
using SolteLio.Configuration;
using SolteLio.Graphics;
using SolteLio.Net.Http;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.UI.Binding;
using Java.Security;
using Galraria.Nao.Wrapper;
using SafeZoneApp.UI.Welcome;

/// <summary>
/// Represents the first screen the user sees when the app starts.
/// </summary>
[Activity(Label = "SafeZone", Icon = "@drawable/Icon", RoundIcon = "@drawable/RoundIcon", Theme = "@style/SolteLioTheme.Dark", Name = "com.soltelio.safezoneapp.SplashActivity", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
[IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "safezoneapp")]
[IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "com.soltelio.safezoneapp")]
public class SplashActivity : SolteLioActivity
{
    private readonly DrawableCache _drawableCache = new DrawableCache(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Caches", "Images"), HttpCredentialsProvider.None);
    private bool _resumed;
    private ImageView _splashBackground;
    private ImageView _splashForeground;

    private ISignInService SignInService => this.Resolve<ISignInService>();

    /// <summary>
    /// Gets a value indicating whether the app is being run on a kiosk.
    /// </summary>
    protected virtual bool IsKioskMode => false;

    // Saved credentials decide between the main screen and the welcome screen; Finish keeps the
    // splash out of the back stack.
    private void Navigate()
    {
        if (!this.SignInService.HasSavedCredentials)
        {
            StartActivity(typeof(WelcomeActivity));
        }
        else
        {
            StartActivity(SafeZoneApp.UI.Main.SafeZoneAppMainActivity.CreateIntent(this));
        }

        Finish();
    }

    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        AndroidSafeZoneAppApplication.Current.SuppressNonCriticalPrompts();
        SetContentView(Resource.Layout.SplashActivity);

        _splashForeground = FindViewById<ImageView>(Resource.Id.splashForeground);
        _splashBackground = FindViewById<ImageView>(Resource.Id.splashBackground);

        System.Uri splashUri = AndroidSettingsProvider.DefaultSharedPreferences.GetUri("SplashScreenUrl");
        // The custom image is shown only when a URL is saved and the image is already cached;
        // otherwise the layout's default logo stays.
        if (splashUri != null && _drawableCache.TryGetImage(splashUri, out Drawable drawable))
        {
            // Because we are loading an image, hide the logo ...
            _splashForeground.SetImageResource(Android.Resource.Color.Transparent);

            // ... and assign the image to the background
            _splashBackground.SetImageDrawable(drawable);
        }

        // The kiosk flag is written on every launch so the stored value always matches this
        // activity's IsKioskMode.
        AndroidSettingsProvider.DefaultSharedPreferences.SetValue("IsKioskMode", this.IsKioskMode);

        this.ResolveServices();
    }

    protected override void OnPause()
    {
        base.OnPause();
        _resumed = false;
    }

    protected override void OnResume()
    {
        base.OnResume();
        // Navigation can start from two places: here when services were resolved earlier, or at
        // the end of ResolveServices. _resumed keeps the second from navigating while the activity
        // is paused, and this check picks it up on return.
        _resumed = true;
        if (AndroidSafeZoneAppApplication.Current.AreServicesResolved)
        {
            Navigate();
        }
    }

    private void ResolveServices()
    {
        TaskEx.RunOnMain(async () =>
        {
            // Timeout the delay to avoid freezing the app on this screen if for some reason this view
            // is deemed to be not dirty
            var stopwatch = Stopwatch.StartNew();
            // Polling every 10 ms up to 500 ms waits for the background to be drawn; for example,
            // a view that never becomes clean holds the splash for about half a second.
            while(_splashBackground.IsDirty && stopwatch.Elapsed < TimeSpan.FromMilliseconds(500.0d))
            {
                // Give the app time to render the background, so we don't see a white flash between the
                // splash screen and additional activities
                await TaskEx.Delay(TimeSpan.FromMilliseconds(10));
            }

            // Services are resolved on the main thread after the render wait, so the splash image
            // shows before this work blocks the thread.
            AndroidSafeZoneAppApplication.Current.ResolveServices();
            if (_resumed)
            {
                Navigate();
            }
        }).IgnoreFaulted();
    }
}
}
