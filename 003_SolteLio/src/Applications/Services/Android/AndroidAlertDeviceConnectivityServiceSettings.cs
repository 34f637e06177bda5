using System;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
    /// <summary>
    /// Alert device connectivity settings for Android: adds the activity opened from the
    /// connectivity notification to the shared settings.
    /// </summary>
    public class AndroidAlertDeviceConnectivityServiceSettings : AlertDeviceConnectivityServiceSettings
    {
        [Preserve]
        public AndroidAlertDeviceConnectivityServiceSettings([NotNull] Type activityType, [NotNull] IAlertDeviceService deviceService,
            [NotNull] IAlertDeviceConnectivityI18nService i18nService, [NotNull] IAlertDeviceConnectivityImageService imageService)
            : base(deviceService, i18nService, imageService)
        {
            ActivityType = activityType;
        }

        public Type ActivityType { get; }
    }
}
