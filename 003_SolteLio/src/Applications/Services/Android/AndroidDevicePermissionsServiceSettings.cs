/*
 * Bundles the values and services an Android device-permissions service needs: a dialog theme
 * resource id, an activity type, and the activity tracking, sound, foreground, image, localization
 * and settings services. The constructor copies each argument into a get-only property, so an
 * instance cannot change after it is built.
 */
using System;
using Android.Content;
using Android.Locations;
using Android.Provider;
using SolteLio.UI;
using Android.Runtime;
using AndroidX.Core.App;
using SolteLio.Reactive.ComponentModel;
using AndroidX.Core.Content;
using Java.Lang;
using SolteLio.Content;

namespace SolteLio.Applications.Services.Android
{
    public class AndroidDevicePermissionsServiceSettings : Settings
    {
        [Preserve]
        public AndroidDevicePermissionsServiceSettings(int dialogThemeId, [NotNull] Type activityType,
            [NotNull] AndroidActivityTrackingService activityTrackingService,
            [NotNull] ISoundService soundService,
            [NotNull] IForegroundService foregroundService, [NotNull] IDevicePermissionsImageService imageService,
            [NotNull] IDevicePermissionsI18nService i18NService,
            [NotNull] ISettingsService settingsService)
        {
            // The theme id is stored as a plain int with no range check.
            DialogThemeId = dialogThemeId;
            ActivityType = activityType;
            ActivityTrackingService = activityTrackingService;
            SoundService = soundService;
            ForegroundService = foregroundService;
            ImageService = imageService;
            // The i18NService parameter is exposed as the I18nService property.
            I18nService = i18NService;
            SettingsService = settingsService;
        }

        public AndroidActivityTrackingService ActivityTrackingService { get; }
        public Type ActivityType { get; }
        public int DialogThemeId { get; }
        public IForegroundService ForegroundService { get; }
        public IDevicePermissionsI18nService I18nService { get; }
        public IDevicePermissionsImageService ImageService { get; }
        public ISoundService SoundService { get; }
        public ISettingsService SettingsService { get; }
    }
}
