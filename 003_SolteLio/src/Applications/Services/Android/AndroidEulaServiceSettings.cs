/*
 * Holds what AndroidEulaService needs beyond the shared settings: the two activity types it starts
 * and the tracker whose top activity decides whether a prompt may open.
 */
using System;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
    /// <summary>
    /// Licence-agreement settings for Android: adds the activities that show and prompt for the
    /// agreement and the activity tracking service to the shared settings.
    /// </summary>
    public class AndroidEulaServiceSettings : EulaServiceSettings
    {
        /// <summary>
        /// The six shared services go to the base settings; the three Android values are only
        /// stored here.
        /// </summary>
        [Preserve]
        public AndroidEulaServiceSettings([NotNull] Type viewEulaActivityType, [NotNull] Type promptEulaActivityType,
            [NotNull] AndroidActivityTrackingService activityTrackingService,
            [NotNull] ISignInService signInService, [NotNull] IUserClientService userClientService,
            [NotNull] ICacheService cacheService, [NotNull] IForegroundService foregroundService,
            [NotNull] IUISuppressionService uiSuppressionService, [NotNull] IEulaI18nService i18nService)
            : base(signInService, userClientService, cacheService, foregroundService, uiSuppressionService, i18nService)
        {
            ViewEulaActivityType = viewEulaActivityType;
            PromptEulaActivityType = promptEulaActivityType;
            ActivityTrackingService = activityTrackingService;
        }

        /// <summary>
        /// A prompt is refused while its TopActivity is null or is already the prompt activity.
        /// </summary>
        public AndroidActivityTrackingService ActivityTrackingService { get; }
        /// <summary>
        /// Started with the agreement's XML in the "Eula" extra.
        /// </summary>
        public Type PromptEulaActivityType { get; }
        /// <summary>
        /// Started with the agreement's address as the intent's data.
        /// </summary>
        public Type ViewEulaActivityType { get; }
    }
}
