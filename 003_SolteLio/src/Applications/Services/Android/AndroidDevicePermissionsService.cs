/*
 * Checks and requests Android runtime permissions, exclusion from battery optimization and
 * exclusion from app hibernation, and reports each request as a DevicePermissionRequestResult.
 * Each request first checks the live OS state and returns Granted if nothing needs doing. If the
 * app is not in the foreground, or there is no live top activity, it posts a high-importance
 * notification that opens the matching settings screen. Otherwise it shows an AlertDialog over the
 * top activity and waits on a TaskCompletionSource that the dialog buttons complete. Runtime
 * permissions go through IPermissionsActivity when the top activity implements it, and a
 * per-permission "requested" flag in the settings store chooses between explaining, asking again,
 * or sending the user to app settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Concurrent.Futures;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.Location;
using SolteLio.Configuration;
using SolteLio.Data;
using SolteLio.Diagnostics;
using SolteLio.Drawing;
using SolteLio.Linq;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace SolteLio.Applications.Services.Android; 
using Settings = global::Android.Provider.Settings;

/// <summary>
/// Android implementation of IDevicePermissionsService. Every Has* property queries the OS on each
/// read instead of caching, so a value is only current when the property is read again. The only
/// instance state is the settings object, which supplies the activity tracker, foreground service,
/// localized texts, images, sounds and the key/value store.
/// </summary>
public class AndroidDevicePermissionsService : SolteLio.UI.Service, IDevicePermissionsService
{
    /// <summary>
    /// Notification channel id built from the package name plus ".permission_required", computed
    /// once when the type is initialized. All three background notifications post to this one
    /// channel.
    /// </summary>
    static readonly string PermissionRequiredChannelId = $"{(global::Android.App.Application.Context.PackageName)}.permission_required";
    const string PermissionRequiredChannelName = "Permission Required";
    /// <summary>
    /// Prefix for the persisted "was requested" flags. Keys look like
    /// "PermissionRequested_android.permission.CAMERA" (prefix, underscore, full permission name).
    /// </summary>
    const string PermissionRequestedSettingNamePrefix = "PermissionRequested";

    readonly AndroidDevicePermissionsServiceSettings _settings;

    [Preserve]
    public AndroidDevicePermissionsService([NotNull] AndroidDevicePermissionsServiceSettings settings)
    {
        // Only the sealed form of the settings is kept, while the Bind call below still uses the
        // instance that was passed in.
        _settings = settings.AsSealed();
        Link(nameof(HasBackgroundLocationPermission), nameof(HasForegroundLocationPermission));
        // Watches ForegroundService.IsForeground and raises property changes each time it becomes
        // true. The Has* getters read the OS live, so returning from a settings screen makes bound
        // UI read them again and pick up grants made there.
        Bind<IForegroundService, bool>(settings.ForegroundService, _ => nameof(IForegroundService.IsForeground), (instance) => instance.IsForeground, (x) => { if (x) OnPropertiesChanged(); });
    }

    /// <summary>
    /// A live activity is needed before any dialog can be shown. Null counts as not alive. An
    /// activity that does not implement IBindingObject counts as alive; one that does is alive only
    /// while its IsAlive is true.
    /// </summary>
    static bool IsActivityAlive(Activity? activity)
    {
        if (activity is null)
        {
            return false;
        }

        return activity is not IBindingObject bindingObject || bindingObject.IsAlive;
    }
        
    /// <inheritdoc />
    public async Task DisplayInitialPermissionsPreludeAsync()
    {
        // Unlike the request methods, there is no notification fallback here. Without a live top
        // activity the call throws InvalidOperationException.
        Activity activity = _settings.ActivityTrackingService.TopActivity;
        if (!IsActivityAlive(activity))
        {
            throw new InvalidOperationException();
        }
            
        // Completed only by the OK button. The dialog cannot be cancelled by back or by an outside
        // touch, so the returned task finishes only after the user taps OK.
        SolteLio.Threading.Tasks.TaskCompletionSource tcs = new();
        using AlertDialog.Builder builder = new(new ContextThemeWrapper(activity, _settings.DialogThemeId));
        builder.SetCancelable(false);
        builder.SetTitle(_settings.I18nService.DevicePermissionsInitialPermissionsPreludeTitle);
        builder.SetMessage(_settings.I18nService.DevicePermissionsInitialPermissionsPreludeMessage);
        builder.SetPositiveButton(_settings.I18nService.DevicePermissionsOkButton, (_, _) => { tcs.TrySetResult(); });
        var dialog = builder.Create();
        dialog.OwnerActivity = activity;
        dialog.SetCanceledOnTouchOutside(false);
        dialog.Show();
        await tcs;
    }

    /// <inheritdoc />
    public bool IsExcludedFromBatteryOptimizations
    {
        get
        {
            // Battery optimization exclusion exists only from API 23, so older devices report
            // excluded and RequestExclusionFromBatteryOptimizationsAsync returns Granted at once.
            if (AndroidVersion.ApiLevel < 23)
            {
                return true;
            }

            // some devices may not support the OS features, so check if there's a way to view or request it first
            Intent settingsIntent = new();
            settingsIntent.SetAction(Settings.ActionIgnoreBatteryOptimizationSettings);
            // When no activity handles the settings action the user could not be sent anywhere, so
            // the app is reported as excluded. This stops the request method from prompting for a
            // screen that cannot open.
            if (global::Android.App.Application.Context.PackageManager.ResolveActivity(settingsIntent, PackageInfoFlags.MatchDefaultOnly) == null)
            {
                Tracer.For(this).Error($"Cannot prompt to exclude from battery optimizations due to missing intent handler.");
                return true;
            }
            
            PowerManager? powerManager = (PowerManager?)global::Android.App.Application.Context.GetSystemService(global::Android.Content.Context.PowerService);
            // From here the answer is the PowerManager's live check for this package name.
            return powerManager!.IsIgnoringBatteryOptimizations(global::Android.App.Application.Context.PackageName);
        }
    }

    /// <inheritdoc />
    public async Task<DevicePermissionRequestResult> RequestExclusionFromBatteryOptimizationsAsync()
    {
        // The order of checks sets the outcome: already excluded gives Granted; app in background
        // or no live top activity posts a notification and gives RedirectedToSettings; only a live
        // foreground activity gets the dialog, whose result is returned.
        if (IsExcludedFromBatteryOptimizations)
        {
            return DevicePermissionRequestResult.Granted;
        }
        
        if (!_settings.ForegroundService.IsForeground)
        {
            ShowExcludedFromBatteryOptimizationsBackground();
            return DevicePermissionRequestResult.RedirectedToSettings;
        }

        Activity activity = _settings.ActivityTrackingService.TopActivity;
        if (!IsActivityAlive(activity))
        {
            ShowExcludedFromBatteryOptimizationsBackground();
            return DevicePermissionRequestResult.RedirectedToSettings;
        }
        
        return await ShowExcludedFromBatteryOptimizationsForegroundAsync(activity);
    }

    /// <summary>
    /// Shows a non-cancelable Settings/Cancel dialog. Cancel gives Denied. Settings opens the
    /// system screen, waits for the app to leave and return, then reads
    /// IsExcludedFromBatteryOptimizations again to choose between Granted and RedirectedToSettings.
    /// </summary>
    async Task<DevicePermissionRequestResult> ShowExcludedFromBatteryOptimizationsForegroundAsync(Activity activity)
    {
        using AlertDialog.Builder builder = new(new ContextThemeWrapper(activity, _settings.DialogThemeId));
        {
            TaskCompletionSource<bool> tcs = new();
            builder.SetCancelable(false);
            builder.SetTitle(_settings.I18nService.DevicePermissionsPermissionRequiredTitle);
            builder.SetMessage(_settings.I18nService.DevicePermissionsBatteryOptimizationExclusionRequestMessage);
            var positiveButton = _settings.I18nService.DevicePermissionsSettingsButton;
            builder.SetPositiveButton(positiveButton, (_, _) =>
            {
                ShowBatteryOptimizationsSettings(activity);
                tcs.TrySetResult(true);
            });
            builder.SetNegativeButton(_settings.I18nService.DevicePermissionsCancelButton, (_, _) => { tcs.TrySetResult(false); });
            var dialog = builder.Create();
            dialog.OwnerActivity = activity;
            dialog.SetCanceledOnTouchOutside(false);
            dialog.Show();
            // True means the user tapped Settings and the settings activity has already been
            // started from the button handler.
            if (await tcs)
            {
                // wait for the app to leave for the settings and to return to the foreground
                await _settings.ForegroundService.WaitForBackgroundAsync().WaitAsync(TimeSpan.FromSeconds(3));
                await _settings.ForegroundService.WaitForForegroundAsync();
                // A user who opens settings but does not change the option gets
                // RedirectedToSettings, not Denied.
                return IsExcludedFromBatteryOptimizations ? DevicePermissionRequestResult.Granted : DevicePermissionRequestResult.RedirectedToSettings;
            }

            return DevicePermissionRequestResult.Denied;
        }
    }
    
    /// <summary>
    /// Background fallback. If the notification manager or channel is reported unavailable, it
    /// returns silently, with no notification and no sound or vibration.
    /// </summary>
    void ShowExcludedFromBatteryOptimizationsBackground()
    {
        Context? context = global::Android.App.Application.Context;
        (NotificationManager? notificationManager, bool isUnavailable) = AndroidNotifications.GetNotificationManager(context, PermissionRequiredChannelId, PermissionRequiredChannelName, NotificationImportance.Max);
        if (isUnavailable)
        {
            return;
        }
        
        var settingsIntent = new Intent();
        settingsIntent.SetAction(Settings.ActionIgnoreBatteryOptimizationSettings);
        // Tapping the notification fires an immutable PendingIntent for the battery optimization
        // settings action. Auto-cancel removes the notification after the tap. BigTextStyle shows
        // the full message instead of a single truncated line.
        NotificationCompat.Builder builder = new NotificationCompat.Builder(context!, PermissionRequiredChannelId)
            .SetSmallIcon(_settings.ImageService.DevicePermissionsNotifyIcon.GetResourceId())
            .SetAutoCancel(true)
            .SetContentTitle(_settings.I18nService.DevicePermissionsPermissionRequiredTitle)
            .SetTicker(_settings.I18nService.DevicePermissionsPermissionRequiredTitle)
            .SetContentText(_settings.I18nService.DevicePermissionsBatteryOptimizationExclusionRequestMessage)
            .SetContentIntent(PendingIntent.GetActivity(context!, 0, settingsIntent, PendingIntentFlags.Immutable))
            .SetStyle(new NotificationCompat.BigTextStyle().BigText(_settings.I18nService.DevicePermissionsBatteryOptimizationExclusionRequestMessage));
        // All three background prompts post under this same notification id, so a newer prompt
        // replaces any earlier one still showing rather than stacking.
        notificationManager!.Notify(8, builder.Build());
        // The "failure" sound and a vibration draw attention to a prompt that arrived while the
        // app was not visible.
        _settings.SoundService.PlaySoundByName("failure");
        _settings.SoundService.PlayVibrate();
    }

    /// <summary>
    /// Static helper started from the dialog's Settings button. A missing handler is only logged,
    /// so the caller still goes on to wait for background and foreground.
    /// </summary>
    static void ShowBatteryOptimizationsSettings(Activity activity)
    {
        try
        {
            Intent settingsIntent = new();
            settingsIntent.SetAction(Settings.ActionIgnoreBatteryOptimizationSettings);
            activity.StartActivity(settingsIntent);
        }
        catch (ActivityNotFoundException)
        {
            Tracer.For<AndroidDevicePermissionsService>().Error("Failed to show the battery optimization exclusion settings - the activity wasn't found.");
        }
    }

    /// <inheritdoc />
    public bool IsExcludedFromHibernation
    {
        get
        {
            // App hibernation (unused app restrictions) is handled only from API 30. Lower levels
            // report excluded so no prompt is made.
            if (AndroidVersion.ApiLevel < 30)
            {
                return true;
            }

            // some devices may not support the OS features, so check if there's a way to view or request it first
            Intent settingsIntent = IntentCompat.CreateManageUnusedAppRestrictionsIntent(global::Android.App.Application.Context, global::Android.App.Application.Context.PackageName);
            // Same guard as for battery optimization: without a handler for the
            // unused-app-restrictions intent the app is treated as excluded.
            if (global::Android.App.Application.Context.PackageManager.ResolveActivity(settingsIntent, PackageInfoFlags.MatchDefaultOnly) == null)
            {
                Tracer.For(this).Error($"Cannot prompt to exclude from hibernation due to missing intent handler.");
                return true;
            }
            
            // GetUnusedAppRestrictionsStatus returns a Java future, and Get() blocks the calling
            // thread until it resolves. The boxed Java Integer is then unwrapped to an int status
            // code.
            var unusedApps = PackageManagerCompat.GetUnusedAppRestrictionsStatus(global::Android.App.Application.Context!).Get().JavaCast<Java.Lang.Integer>()!.IntValue();
            // A status of 0 is handled as a failed query. It is logged and treated as excluded, so
            // a failed lookup never triggers a prompt.
            if (unusedApps == 0)
            {
                Tracer.For(this).Error(
                    $"An error occured while checking for unused app restrictions. Check the ADB logs for more information.");
                return true;
            }

            // Any status other than the two listed below counts as not excluded, which makes
            // RequestExclusionFromHibernationAsync prompt.
            return unusedApps switch
                   {
                       1 => true, // the restriction feature is not available
                       2 => true, // the restriction is disabled for the app
                       _ => false
                   };
        }
    }

    /// <summary>
    /// Picks the explanation text by API level: 33 and up uses the Android 13 text, 31–32 the
    /// Android 12 text, and anything lower the Android 11 text. For example, API 32 fails the inner
    /// check and gets the Android 12 message. Because the request only prompts from API 30, the
    /// lowest branch covers API 30 in practice.
    /// </summary>
    string DevicePermissionsHibernationExclusionRequestMessage => AndroidVersion.ApiLevel >= 31
                                                                      ? (AndroidVersion.ApiLevel >= 33
                                                                                ? _settings.I18nService.DevicePermissionsHibernationExclusionRequestMessageAndroid13
                                                                                : _settings.I18nService.DevicePermissionsHibernationExclusionRequestMessageAndroid12)
                                                                      : _settings.I18nService.DevicePermissionsHibernationExclusionRequestMessageAndroid11;

    /// <summary>
    /// Same flow as the battery optimization dialog, with the version-specific hibernation message.
    /// Settings waits for the round trip and re-reads IsExcludedFromHibernation; Cancel gives
    /// Denied.
    /// </summary>
    async Task<DevicePermissionRequestResult> ShowExcludedFromHibernationForegroundAsync(Activity activity)
    {
        using AlertDialog.Builder builder = new(new ContextThemeWrapper(activity, _settings.DialogThemeId));
        {
            TaskCompletionSource<bool> tcs = new();
            builder.SetCancelable(false);
            builder.SetTitle(_settings.I18nService.DevicePermissionsPermissionRequiredTitle);
            builder.SetMessage(DevicePermissionsHibernationExclusionRequestMessage);
            builder.SetPositiveButton(_settings.I18nService.DevicePermissionsSettingsButton, (_, _) =>
            {
                // Starts the settings screen before completing the task, so the background wait
                // that follows watches for a transition already underway.
                ShowHibernationSettings(activity);
                tcs.TrySetResult(true);
            });
            builder.SetNegativeButton(_settings.I18nService.DevicePermissionsCancelButton, (_, _) => { tcs.TrySetResult(false); });
            var dialog = builder.Create();
            dialog.OwnerActivity = activity;
            dialog.SetCanceledOnTouchOutside(false);
            dialog.Show();
            if (await tcs)
            {
                // wait for the app to leave for the settings and to return to the foreground
                await _settings.ForegroundService.WaitForBackgroundAsync().WaitAsync(TimeSpan.FromSeconds(3));
                await _settings.ForegroundService.WaitForForegroundAsync();
                return IsExcludedFromHibernation ? DevicePermissionRequestResult.Granted : DevicePermissionRequestResult.RedirectedToSettings;
            }

            return DevicePermissionRequestResult.Denied;
        }
    }

    /// <summary>
    /// Background fallback for hibernation. It builds the content intent with IntentCompat so the
    /// notification opens the same unused-app-restrictions screen the dialog would open.
    /// </summary>
    void ShowExcludedFromHibernationBackground()
    {
        Context? context = global::Android.App.Application.Context;
        (NotificationManager? notificationManager, bool isUnavailable) = AndroidNotifications.GetNotificationManager(context, PermissionRequiredChannelId, PermissionRequiredChannelName, NotificationImportance.Max);
        if (isUnavailable)
        {
            return;
        }
        
        var settingsIntent = IntentCompat.CreateManageUnusedAppRestrictionsIntent(context!, global::Android.App.Application.Context.PackageName);
        NotificationCompat.Builder builder = new NotificationCompat.Builder(context!, PermissionRequiredChannelId)
            .SetSmallIcon(_settings.ImageService.DevicePermissionsNotifyIcon.GetResourceId())
            .SetAutoCancel(true)
            .SetContentTitle(_settings.I18nService.DevicePermissionsPermissionRequiredTitle)
            .SetTicker(_settings.I18nService.DevicePermissionsPermissionRequiredTitle)
            .SetContentText(DevicePermissionsHibernationExclusionRequestMessage)
            .SetContentIntent(PendingIntent.GetActivity(context!, 0, settingsIntent, PendingIntentFlags.Immutable))
            .SetStyle(new NotificationCompat.BigTextStyle().BigText(DevicePermissionsHibernationExclusionRequestMessage));
        // Shares the notification id with the other background prompts, so it replaces any of them
        // still showing.
        notificationManager!.Notify(8, builder.Build());
        _settings.SoundService.PlaySoundByName("failure");
        _settings.SoundService.PlayVibrate();
    }

    /// <inheritdoc />
    public async Task<DevicePermissionRequestResult> RequestExclusionFromHibernationAsync()
    {
        // Same decision order as the battery optimization request: already excluded, then
        // background notification, then dialog on a live foreground activity.
        if (IsExcludedFromHibernation)
        {
            return DevicePermissionRequestResult.Granted;
        }

        if (!_settings.ForegroundService.IsForeground)
        {
            ShowExcludedFromHibernationBackground();
            return DevicePermissionRequestResult.RedirectedToSettings;
        }

        Activity activity = _settings.ActivityTrackingService.TopActivity;
        if (!IsActivityAlive(activity))
        {
            ShowExcludedFromHibernationBackground();
            return DevicePermissionRequestResult.RedirectedToSettings;
        }
        
        return await ShowExcludedFromHibernationForegroundAsync(activity);
    }

    /// <summary>
    /// Started through StartActivityForResult with request code 0. Completion is detected by the
    /// foreground waits in the caller, not by an activity result.
    /// </summary>
    static void ShowHibernationSettings(Activity activity)
    {
        try
        {
            Intent settingsIntent = IntentCompat.CreateManageUnusedAppRestrictionsIntent(global::Android.App.Application.Context, global::Android.App.Application.Context.PackageName);
            activity.StartActivityForResult(settingsIntent, 0);
        }
        catch (ActivityNotFoundException)
        {
            Tracer.For<AndroidDevicePermissionsService>().Error("Failed to show the app hibernation exclusion settings - the activity wasn't found.");
        }
    }

    /// <summary>
    /// Opens this app's system details page through a "package:" URI. A missing handler is silently
    /// ignored, and callers carry on as if the screen had opened.
    /// </summary>
    static void ShowApplicationDetailsSettings(Activity activity)
    {
        try
        {
            Intent settingsIntent = new();
            settingsIntent.SetData(global::Android.Net.Uri.Parse($"package:{(global::Android.App.Application.Context.PackageName)}"));
            settingsIntent.SetAction(Settings.ActionApplicationDetailsSettings);
            activity.StartActivity(settingsIntent);
        }
        catch (ActivityNotFoundException)
        {
        }
    }

    /// <summary>
    /// Adapts a permission array to the generic explanation dialog by deferring
    /// RequestPermissionsAsync until the user taps Next.
    /// </summary>
    async Task<DevicePermissionRequestResult> ShowPermissionsExplanationDialogAsync(Activity activity, string explanation, string[] permissions, IPermissionsActivity permissionsActivity)
    {
        return await ShowPermissionsExplanationDialogAsync(activity, explanation, () => RequestPermissionsAsync(permissions, permissionsActivity));
    }

    /// <summary>
    /// The dialog has only a Next button and cannot be cancelled. The button handler awaits the
    /// supplied request and completes the task with its result, so this method returns the outcome
    /// of the OS permission request, not of the dialog.
    /// </summary>
    async Task<DevicePermissionRequestResult> ShowPermissionsExplanationDialogAsync(Activity activity, string explanation, Func<Task<DevicePermissionRequestResult>> permissionsFunction)
    {
        using AlertDialog.Builder builder = new(new ContextThemeWrapper(activity, _settings.DialogThemeId));
        TaskCompletionSource<DevicePermissionRequestResult> tcs = new();
        builder.SetCancelable(false);
        builder.SetTitle(_settings.I18nService.DevicePermissionsPermissionRequiredTitle);
        builder.SetMessage(explanation);
        builder.SetPositiveButton(_settings.I18nService.DevicePermissionsNextButton, async (_, _) => { tcs.TrySetResult(await permissionsFunction()); });
        var dialog = builder.Create();
        dialog.OwnerActivity = activity;
        dialog.SetCanceledOnTouchOutside(false);
        dialog.Show();
        var result = await tcs.Task;
        return result;
    }

    /// <summary>
    /// Used when the OS will not show its own permission prompt. Cancel does nothing more; Settings
    /// opens the app details page. Callers return RedirectedToSettings whichever button was
    /// pressed.
    /// </summary>
    async Task ShowPermissionsPromptForegroundAsync(Activity activity, string explanation)
    {
        using AlertDialog.Builder builder = new(new ContextThemeWrapper(activity, _settings.DialogThemeId));
        TaskCompletionSource<bool> tcs = new();
        builder.SetCancelable(false);
        builder.SetTitle(_settings.I18nService.DevicePermissionsPermissionRequiredTitle);
        builder.SetMessage(explanation);
        builder.SetNegativeButton(_settings.I18nService.DevicePermissionsCancelButton, (_, _) => tcs.TrySetResult(false));
        builder.SetPositiveButton(_settings.I18nService.DevicePermissionsSettingsButton, (_, _) =>
                                                                                         {
                                                                                             OpenLocationSettings();
                                                                                             tcs.TrySetResult(true);
                                                                                         });
        var dialog = builder.Create();
        dialog.OwnerActivity = activity;
        dialog.SetCanceledOnTouchOutside(false);
        dialog.Show();
        // Only the move to the background is awaited here, bounded to three seconds. Unlike the
        // exclusion dialogs, there is no wait for the return and no re-check.
        if (await tcs)
        {
            // wait for the app to leave for the settings
            await _settings.ForegroundService.WaitForBackgroundAsync().WaitAsync(TimeSpan.FromSeconds(3));
        }
    }

    /// <summary>
    /// The given explanation is the notification body. The notification is posted only if the app
    /// details screen can be resolved. Otherwise nothing is posted and no sound plays, while the
    /// caller still returns RedirectedToSettings.
    /// </summary>
    void ShowNeedsPermissionPromptBackground(string explanationOverride)
    {
        Context? context = global::Android.App.Application.Context;
        (NotificationManager? notificationManager, bool isUnavailable) = AndroidNotifications.GetNotificationManager(context, PermissionRequiredChannelId, PermissionRequiredChannelName, NotificationImportance.Max);
        if (isUnavailable)
        {
            return;
        }
        
        var settingsIntent = new Intent();
        settingsIntent.SetData(global::Android.Net.Uri.Parse($"package:{(global::Android.App.Application.Context.PackageName)}"));
        settingsIntent.SetAction(Settings.ActionApplicationDetailsSettings);
        if (context!.PackageManager.ResolveActivity(settingsIntent, PackageInfoFlags.MatchDefaultOnly) != null)
        {
            NotificationCompat.Builder builder = new NotificationCompat.Builder(context!, PermissionRequiredChannelId)
                .SetSmallIcon(_settings.ImageService.DevicePermissionsNotifyIcon.GetResourceId())
                .SetAutoCancel(true)
                .SetContentTitle(_settings.I18nService.DevicePermissionsPermissionRequiredTitle)
                .SetTicker(_settings.I18nService.DevicePermissionsPermissionRequiredTitle)
                .SetContentText(explanationOverride)
                .SetContentIntent(PendingIntent.GetActivity(context!, 0, settingsIntent, PendingIntentFlags.Immutable))
                .SetStyle(new NotificationCompat.BigTextStyle().BigText(explanationOverride));
            notificationManager!.Notify(8, builder.Build());
            _settings.SoundService.PlaySoundByName("failure");
            _settings.SoundService.PlayVibrate();
        }
    }
    
    /// <summary>
    /// Re-reads the top activity when the button is pressed instead of reusing the dialog's
    /// activity, then opens the app details page. It does nothing if no live activity is found at
    /// that moment.
    /// </summary>
    void OpenLocationSettings()
    {
        Activity activity = _settings.ActivityTrackingService.TopActivity;
        if (!IsActivityAlive(activity))
        {
            return;
        }
                
        ShowApplicationDetailsSettings(activity);
    }

    bool WasPermissionRequested(string permissionName)
    {
        // A flag that was never stored gives null, which is read as not requested.
        return _settings.SettingsService.Provider.GetBoolean($"{PermissionRequestedSettingNamePrefix}_{permissionName}") ?? false;
    }

    void SetPermissionRequested(string permissionName)
    {
        // Set for every requested permission before the first explanation dialog. Once all
        // permissions of a request are flagged, later requests go to the settings prompt.
        _settings.SettingsService.Provider.SetValue($"{PermissionRequestedSettingNamePrefix}_{permissionName}", true);
    }

    void ClearPermissionRequested(string permissionName)
    {
        // Removing the key returns the permission to the never-requested state, so the next
        // request for it takes the first-ask path again.
        _settings.SettingsService.Provider.ClearValue($"{PermissionRequestedSettingNamePrefix}_{permissionName}");
    }

    /// <summary>
    /// Hands the permissions to the activity and completes once the activity's callback runs. The
    /// callback's own argument is not used.
    /// </summary>
    async Task<DevicePermissionRequestResult> RequestPermissionsAsync(string[] permissions, IPermissionsActivity permissionsActivity)
    {
        TaskCompletionSource<DevicePermissionRequestResult> tcs = new();
        permissionsActivity.RequestPermissions(permissions, grantedPermissions =>
                                                            {
                                                                // Rebuilds the granted set by asking ContextCompat
                                                                // about each permission. Where keeps the original
                                                                // order, so the SequenceEqual below holds exactly
                                                                // when every permission is granted. Example:
                                                                // requesting {Fine, Coarse} with only Coarse granted
                                                                // gives ["Coarse"], which differs, so the result is
                                                                // Denied.
                                                                var grantedPermissionsArray = permissions.Where(permission => ContextCompat.CheckSelfPermission(global::Android.App.Application.Context!, permission) == Permission.Granted).ToArray();
                                                                Tracer.For(this).Verbose($"Permissions requested: {string.Join(",", permissions)}. Permissions granted: {string.Join(",", grantedPermissionsArray)}.");
                                                                if (permissions.SequenceEqual(grantedPermissionsArray))
                                                                {
                                                                    tcs.SetResult(DevicePermissionRequestResult.Granted);
                                                                }
                                                                else
                                                                {
                                                                    tcs.SetResult(DevicePermissionRequestResult.Denied);
                                                                }

                                                                // Raised after the result is set, so listeners see
                                                                // the new grant state from the Has* properties.
                                                                OnPropertiesChanged();
                                                            });
        var result = await tcs.Task;
        return result;
    }

    /// <summary>
    /// Main decision ladder for runtime permissions. It returns early if all are granted, then
    /// falls back to a notification when in the background or with no live activity, and to the
    /// settings dialog when the activity cannot request permissions. Otherwise the
    /// deniable-permission, explanation and already-asked checks below choose how to ask.
    /// </summary>
    async Task<DevicePermissionRequestResult> RequestPermissionsAsync(string explanation, string[] permissions)
    {
        if (permissions.All(permission => ContextCompat.CheckSelfPermission(global::Android.App.Application.Context!, permission) == Permission.Granted))
        {
            return DevicePermissionRequestResult.Granted;
        }

        if (!_settings.ForegroundService.IsForeground)
        {
            ShowNeedsPermissionPromptBackground(explanation);
            return DevicePermissionRequestResult.RedirectedToSettings;
        }

        Activity activity = _settings.ActivityTrackingService.TopActivity;
        if (!IsActivityAlive(activity))
        {
            ShowNeedsPermissionPromptBackground(explanation);
            return DevicePermissionRequestResult.RedirectedToSettings;
        }
        
        // Only activities implementing IPermissionsActivity can run the OS request flow. Any other
        // activity can only send the user to app settings.
        if (activity is not IPermissionsActivity permissionsActivity)
        {
            await ShowPermissionsPromptForegroundAsync(activity, explanation);
            return DevicePermissionRequestResult.RedirectedToSettings;
        }
        
        // Leaves the requested permissions that are in DangerousPermissions and that the activity
        // does not yet report as granted. Example: requesting {Camera} with Camera not granted
        // leaves {Camera}, so the direct path below is skipped.
        HashSet<string> dangerousPermissions = new(DangerousPermissions);
        dangerousPermissions.IntersectWith(permissions);
        dangerousPermissions.RemoveWhere(permissionsActivity.CheckPermission);
        // An empty set means nothing deniable is still outstanding, for example when only
        // permissions outside DangerousPermissions are missing. The OS request is then made
        // straight away, without an explanation dialog.
        if (dangerousPermissions.IsEmpty())
        {
            // we can request permission as we don't have a deniable permission - immediate permission-popup mode
            var result = await RequestPermissionsAsync(permissions, permissionsActivity);
            return result;
        }

        // If the activity says any one permission needs an explanation, the explanation dialog is
        // shown and then the request is made. The requested flags are not touched on this path.
        if (permissions.Any(permissionsActivity.ShouldExplainPermission))
        {
            // the OS asks for an explanation before requesting the permissions
            var result = await ShowPermissionsExplanationDialogAsync(activity, explanation, permissions, permissionsActivity);
            return result;
        }
        
        // Every permission must already be flagged; a request with even one new permission falls
        // through to the first-ask path instead.
        if (permissions.All(WasPermissionRequested))
        {
            // user has asked before - instead we tell them they need to enable in the settings
            await ShowPermissionsPromptForegroundAsync(activity, explanation);
            return DevicePermissionRequestResult.RedirectedToSettings;
        }

        // first ask - no context about denied permissions if we get there            
        Array.ForEach(permissions, SetPermissionRequested);
        return await ShowPermissionsExplanationDialogAsync(activity, explanation, permissions, permissionsActivity);
    }

    /// <summary>
    /// Permissions the OS asks the user about with a popup. Only these can send a request through
    /// the explanation and already-asked paths; any others are requested directly.
    /// </summary>
    static readonly string[] DangerousPermissions =
    {
        // these are popup-able
        Manifest.Permission.AccessCoarseLocation,
        Manifest.Permission.AccessFineLocation,
        Manifest.Permission.AccessBackgroundLocation,
        Manifest.Permission.Camera,
        Manifest.Permission.CallPhone,
        Manifest.Permission.ActivityRecognition,
        Manifest.Permission.BluetoothScan,
        Manifest.Permission.BluetoothConnect,
        Manifest.Permission.PostNotifications,
    };

    /// <summary>
    /// Static initializers run in text order, so this array is filled before
    /// BackgroundLocationPermissions copies it. Moving it below that line would make the background
    /// getter enumerate a null array.
    /// </summary>
    static readonly string[] ForegroundLocationPermissions = GetForegroundLocationPermissions().ToArray();
    /// <summary>
    /// Used only by HasForegroundLocationPermission, which needs just one of fine or coarse. The
    /// request set above differs by also holding the legacy Bluetooth permissions below API 31.
    /// </summary>
    static readonly string[] ForegroundLocationPermissionsCheck = new[] { Manifest.Permission.AccessFineLocation, Manifest.Permission.AccessCoarseLocation };
    static readonly string[] PreciseLocationPermissions = { Manifest.Permission.AccessFineLocation };
    static readonly string[] BackgroundLocationPermissions = GetBackgroundLocationPermissions().ToArray();
    static readonly string[] CameraPermissions = { Manifest.Permission.Camera };
    static readonly string[] TorchPermissions = { Manifest.Permission.Camera };
    static readonly string[] PhoneCallPermissions = { Manifest.Permission.CallPhone };
    /// <summary>
    /// From API 29 the platform permission is used. Older levels use the Play services permission
    /// string, which is a normal string held in the same array shape.
    /// </summary>
    static readonly string[] ActivityRecognitionPermissions = AndroidVersion.ApiLevel >=29
                                                                      ? new[] { Manifest.Permission.ActivityRecognition }
                                                                      : new[] { "com.google.android.gms.permission.ACTIVITY_RECOGNITION" };

    static readonly string[] BluetoothPermissions = GetBluetoothPermissions().ToArray();
    static readonly string[] PushNotificationPermissions = { Manifest.Permission.PostNotifications };

    /// <summary>
    /// Below API 31 the legacy Bluetooth and BluetoothAdmin permissions are asked for together with
    /// location. Example: API 30 gives Fine, Coarse, Bluetooth and BluetoothAdmin; API 33 gives
    /// only Fine and Coarse.
    /// </summary>
    static IEnumerable<string> GetForegroundLocationPermissions()
    {
        yield return Manifest.Permission.AccessFineLocation;
        yield return Manifest.Permission.AccessCoarseLocation;
        if (AndroidVersion.ApiLevel < 31)
        {
            yield return Manifest.Permission.Bluetooth;
            yield return Manifest.Permission.BluetoothAdmin;
        }
    }
    
    /// <summary>
    /// Background location is the foreground set plus AccessBackgroundLocation from API 29. Below
    /// 29 the two sets are identical.
    /// </summary>
    static IEnumerable<string> GetBackgroundLocationPermissions()
    {
        foreach (string permission in ForegroundLocationPermissions)
        {
            yield return permission;
        }

        if (AndroidVersion.ApiLevel >= 29)
        {
            yield return Manifest.Permission.AccessBackgroundLocation;   
        }
    }
    
    /// <summary>
    /// Picks the Bluetooth permissions by API level and adds the location permission that scanning
    /// needs. Example: API 30 gives Bluetooth, BluetoothAdmin and AccessFineLocation; API 28 gives
    /// Bluetooth, BluetoothAdmin and AccessCoarseLocation; API 31 and up gives BluetoothScan,
    /// BluetoothConnect and AccessFineLocation.
    /// </summary>
    static IEnumerable<string> GetBluetoothPermissions()
    {
        if (AndroidVersion.ApiLevel >= 31)
        {
            yield return Manifest.Permission.BluetoothScan;
            yield return Manifest.Permission.BluetoothConnect;
        }
        else
        {
            yield return Manifest.Permission.Bluetooth;
            yield return Manifest.Permission.BluetoothAdmin;
        }

        if (AndroidVersion.ApiLevel >= 29)
        {
            yield return Manifest.Permission.AccessFineLocation;
        }

        if (AndroidVersion.ApiLevel < 29)
        {
            yield return Manifest.Permission.AccessCoarseLocation;
        }
    }

    /// <summary>
    /// True only when every permission in the version-specific activity recognition set is granted.
    /// </summary>
    public bool HasActivityMonitoringPermission => ActivityRecognitionPermissions.All(permission => ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, permission) == Permission.Granted);
    
    public Task<DevicePermissionRequestResult> RequestActivityMonitoringPermissionAsync()
    {
        // Uses the shared decision ladder with the activity monitoring explanation text.
        return RequestPermissionsAsync(_settings.I18nService.DevicePermissionsActivityMonitoringRequestPermissionMessage, ActivityRecognitionPermissions);
    }

    /// <inheritdoc />
    public bool HasBackgroundLocationPermission => BackgroundLocationPermissions.All(permission => ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, permission) == Permission.Granted);
    
    /// <inheritdoc />
    public Task<DevicePermissionRequestResult> RequestBackgroundLocationPermissionAsync()
    {
        // The set includes the foreground location permissions, so on a first request the user is
        // asked for foreground and background location together.
        return RequestPermissionsAsync(_settings.I18nService.DevicePermissionsBackgroundLocationPermissionRequestMessage, BackgroundLocationPermissions);
    }

    /// <inheritdoc />
    public bool HasForegroundLocationPermission => ForegroundLocationPermissionsCheck.Any(permission => ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, permission) == Permission.Granted);
    
    /// <inheritdoc />
    public async Task<DevicePermissionRequestResult> RequestForegroundLocationPermissionAsync()
    {
        // remember whether fine location was requested before, so that granting only approximate location leaves it requestable
        bool hasRequestedFine = WasPermissionRequested(Manifest.Permission.AccessFineLocation);
        var result = await RequestPermissionsAsync(_settings.I18nService.DevicePermissionsForegroundLocationPermissionRequestMessage, ForegroundLocationPermissions);
        if (result == DevicePermissionRequestResult.Denied)
        {
            // Denied here can mean that only approximate location was chosen. Coarse alone is
            // accepted and turned into Granted.
            if (ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, Manifest.Permission.AccessCoarseLocation) == Permission.Granted)
            {
                // we granted the coarse location permission but not the fine location permission - this is ok for now
                if (!hasRequestedFine)
                {
                    ClearPermissionRequested(Manifest.Permission.AccessFineLocation);    
                }
                
                return DevicePermissionRequestResult.Granted;
            }
        }

        return result;
    }

    /// <inheritdoc />
    public bool HasPreciseLocationPermission => PreciseLocationPermissions.All(permission => ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, permission) == Permission.Granted);

    /// <inheritdoc />
    public Task<DevicePermissionRequestResult> RequestPreciseLocationPermissionAsync(bool background)
    {
        // The background argument is not read; the same fine-location request runs for both
        // values.
        return RequestPermissionsAsync(_settings.I18nService.DevicePermissionsPreciseLocationPermissionRequestMessage, PreciseLocationPermissions);
    }
    
    /// <inheritdoc />
    public bool HasCameraPermission => CameraPermissions.All(permission => ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, permission) == Permission.Granted);
    
    /// <inheritdoc />
    public Task<DevicePermissionRequestResult> RequestCameraPermissionAsync()
    {
        return RequestPermissionsAsync(_settings.I18nService.DevicePermissionsCameraPermissionRequestMessage, CameraPermissions);
    }

    /// <inheritdoc />
    public bool HasPhotoLibraryPermission => true;
    
    /// <inheritdoc />
    public Task<DevicePermissionRequestResult> RequestPhotoLibraryPermissionAsync()
    {
        // Completes synchronously with Granted and shows no prompt.
        return Task.FromResult(DevicePermissionRequestResult.Granted);
    }
    
    /// <inheritdoc />
    public bool HasTorchPermission => TorchPermissions.All(permission => ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, permission) == Permission.Granted);
    
    /// <inheritdoc />
    public Task<DevicePermissionRequestResult> RequestTorchPermissionAsync()
    {
        // Torch use goes through the camera permission, so granting either one grants both.
        return RequestPermissionsAsync(_settings.I18nService.DevicePermissionsTorchPermissionRequestMessage, TorchPermissions);
    }

    /// <inheritdoc />
    public bool HasPhoneCallPermission => PhoneCallPermissions.All(permission => ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, permission) == Permission.Granted);
    
    /// <inheritdoc />
    public Task<DevicePermissionRequestResult> RequestPhoneCallPermissionAsync()
    {
        return RequestPermissionsAsync(_settings.I18nService.DevicePermissionsPhoneCallPermissionRequestMessage, PhoneCallPermissions);
    }
    
    /// <inheritdoc />
    public bool HasBluetoothPermission => BluetoothPermissions.All(permission => ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, permission) == Permission.Granted);
    
    /// <inheritdoc />
    public Task<DevicePermissionRequestResult> RequestBluetoothPermissionAsync()
    {
        // Goes through the shared ladder with the version-specific Bluetooth set, which can
        // include a location permission.
        return RequestPermissionsAsync(_settings.I18nService.DevicePermissionsBluetoothPermissionRequestMessage, BluetoothPermissions);
    }

    /// <inheritdoc />
    public bool HasPushNotificationPermission => AndroidVersion.ApiLevel < 33 || PushNotificationPermissions.All(permission => ContextCompat.CheckSelfPermission(global::Android.App.Application.Context, permission) == Permission.Granted);

    /// <inheritdoc />
    public Task<DevicePermissionRequestResult> RequestPushNotificationPermissionAsync()
    {
        // Notification permission exists only from API 33, so below that the request returns
        // Granted without prompting, matching HasPushNotificationPermission.
        return AndroidVersion.ApiLevel < 33
                    ? Task.FromResult(DevicePermissionRequestResult.Granted)
                    : RequestPermissionsAsync(_settings.I18nService.DevicePermissionsPushNotificationPermissionRequestMessage, PushNotificationPermissions);
    }
}
