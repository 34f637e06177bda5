using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Screens.Language
{
    /// <summary>
    /// Binding context of the language page; the page reads its texts through the i18n service
    /// held by the settings.
    /// </summary>
    [CancelAsync]
    public sealed class LanguagePageViewModel : ViewModel
    {
        private readonly LanguagePageViewModelSettings _settings;

        [Preserve]
        public LanguagePageViewModel([NotNull] LanguagePageViewModelSettings settings)
        {
            _settings = settings.AsSealed();
        }

        /// <summary>
        /// How to change the language: the app follows the device's.
        /// </summary>
        public string Instructions => _settings.I18nService.LanguageInstructions;

        /// <summary>
        /// The languages the app is translated into, each named in the current language.
        /// </summary>
        public string[] Languages => new[]
        {
            _settings.I18nService.LanguageDutch,
            _settings.I18nService.LanguageEnglish,
            _settings.I18nService.LanguageFrench,
            _settings.I18nService.LanguageGerman,
            _settings.I18nService.LanguagePortuguese,
            _settings.I18nService.LanguageSpanish,
            _settings.I18nService.LanguageWelsh,
        };
    }
}
