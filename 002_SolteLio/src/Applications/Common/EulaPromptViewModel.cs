/*
 * Drives a EULA prompt. The settings class bundles the EULA record with the services the prompt
 * uses. The view model exposes localized button and label texts, the EULA link and whether
 * deferral is allowed, and forwards accept and defer presses to the EULA service. For as long as
 * the view model exists it holds a suppression of non-critical prompts, added to its Disposable
 * collection so its release is tied to that collection.
 */
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.UI;
using SolteLio.Applications.Common.Generated;
using SolteLio.Applications.Services;
using SolteLio.Threading.Tasks;
using SolteLio.Messaging;

namespace SolteLio.Applications.Common
{
    [CancelAsync]
    public class EulaPromptViewModelSettings : Settings
    {
        [Preserve]
        public EulaPromptViewModelSettings
        (
            [XValid] XSafeZoneUserEula eula,
            [NotNull] IEulaService eulaService,
            [NotNull] IEulaI18nService i18nService,
            [NotNull] IClientChannelService clientChannelService,
            [NotNull] IUISuppressionService uiSuppressionService
        )
        {
            Eula = eula;
            EulaService = eulaService;
            I18nService = i18nService;
            ClientChannelService = clientChannelService;
            UISuppressionService = uiSuppressionService;
        }
        public IClientChannelService ClientChannelService
        {
            get;
        }
        public XSafeZoneUserEula Eula
        {
            get;
        }
        public IEulaService EulaService
        {
            get;
        }
        public IEulaI18nService I18nService
        {
            get;
        }
        public IUISuppressionService UISuppressionService
        {
            get;
        }
    }
    [CancelAsync]
    public class EulaPromptViewModel : ViewModel
    {
        readonly EulaPromptViewModelSettings _settings;

        [Preserve]
        public EulaPromptViewModel([NotNull] EulaPromptViewModelSettings settings)
        {
            _settings = settings.AsSealed();
            // Suppression starts at construction, so non-critical prompts are held back from the
            // moment the view model is created, not only while the screen is shown.
            Disposable.Add(_settings.UISuppressionService.SuppressNonCriticalPrompts());
        }
        #region Properties
        public string AcceptButtonText
        {
            // Localized texts are read from the service on every access and never cached here.
            get => _settings.I18nService.EulaAcceptButton;
        }
        public string DeclineButtonText
        {
            get => _settings.I18nService.EulaDeclineButton;
        }
        public string DeferButtonText
        {
            get => _settings.I18nService.EulaDeferButton;
        }
        public string DeferDescriptionText
        {
            get => _settings.I18nService.EulaDeferDescription;
        }
        public string EulaChangedLabelText
        {
            get => _settings.I18nService.EulaChangedLabel;
        }
        public string EulaUrl
        {
            get => _settings.Eula.Url.ToString();
        }
        public string EulaUrlButtonText
        {
            get => _settings.I18nService.EulaUrlButton;
        }
        public bool IsDeferButtonEnabled
        {
            // Exact string comparison: a EULA whose status is already "deferred" cannot be
            // deferred again, while any other status, including null, leaves the button enabled.
            get => _settings.Eula.Status != "deferred";
        }
        #endregion
        #region Methods -- Public
        public void OnAcceptPressed()
        {
            // Passes the same EULA record held in settings; what accepting changes is left to the
            // service.
            _settings.EulaService.Accept(_settings.Eula);
        }
        public void OnDeferPressed()
        {
            // No property-change notification is raised here, so IsDeferButtonEnabled is only
            // re-read if something else triggers it.
            _settings.EulaService.Defer(_settings.Eula);
        }
        #endregion
    }
}
