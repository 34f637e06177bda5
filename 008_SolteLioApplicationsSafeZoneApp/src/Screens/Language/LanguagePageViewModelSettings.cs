/*
 * Holds what a language page view model depends on: the constructor takes the app's
 * internationalisation service and exposes it through a read-only property.
 */
using SolteLio.Annotations;
using SolteLio.Applications.Forms;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Threading.Tasks;
using Prism.Events;
using Prism.Navigation;

namespace SolteLio.Applications.SafeZoneApp.Screens.Language
{
    [BasePriority(AsyncThreading.DefaultAspectPriority_Base)]
    [CancelAsync]
    public class LanguagePageViewModelSettings : SolteLio.Settings
    {
        [Preserve]
        public LanguagePageViewModelSettings([NotNull] ISafeZoneAppI18nService i18nService)
        {
            I18nService = i18nService;
        }

        /// <summary>
        /// Set once in the constructor and never reassigned afterwards.
        /// </summary>
        public ISafeZoneAppI18nService I18nService { get; }
    }
}
