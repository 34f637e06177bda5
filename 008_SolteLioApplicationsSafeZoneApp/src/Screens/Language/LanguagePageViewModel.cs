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
    }
}
