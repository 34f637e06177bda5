using System;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
    /// <summary>
    /// Alert feedback settings for Android: adds the activity opened from the feedback
    /// notification and its texts and images to the shared settings.
    /// </summary>
    public class AndroidAlertStateFeedbackServiceSettings : AlertStateFeedbackServiceSettings
    {
        [Preserve]
        public AndroidAlertStateFeedbackServiceSettings([NotNull] Type activityType, [NotNull] ISoundService soundService,
            [NotNull] IForegroundService foregroundService, [NotNull] IAlertFeedbackI18nService i18nService,
            [NotNull] IAlertFeedbackImageService imageService)
            : base(soundService, foregroundService)
        {
            ActivityType = activityType;
            I18nService = i18nService;
            ImageService = imageService;
        }

        public Type ActivityType { get; }
        public IAlertFeedbackI18nService I18nService { get; }
        public IAlertFeedbackImageService ImageService { get; }
    }
}
