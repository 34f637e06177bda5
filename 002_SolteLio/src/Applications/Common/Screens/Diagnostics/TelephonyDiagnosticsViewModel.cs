/*
 * Shows the telephony status on a diagnostics screen as localized text and a color. The service is
 * enabled for as long as the view model lives. Both displayed properties are recomputed from the
 * service's Status whenever that status changes. The settings class gathers the status service
 * with its text and color sources.
 */
using SolteLio.UI;
using SolteLio.Applications.Services;
using SolteLio.Drawing;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.Screens.Diagnostics
{
    [CancelAsync]
    public class TelephonyDiagnosticsViewModelSettings : Settings
    {
        [Preserve]
        public TelephonyDiagnosticsViewModelSettings([NotNull] ITelephonyDiagnosticsService service, [NotNull] IDiagnosticsI18nService i18nService, [NotNull] IDiagnosticsColorService colorService)
        {
            Service      = service;
            I18nService  = i18nService;
            ColorService = colorService;
        }

        public IDiagnosticsColorService  ColorService  { get; }
        public IDiagnosticsI18nService   I18nService   { get; }
        public ITelephonyDiagnosticsService Service      { get; }
    }
    
    [CancelAsync]
    public sealed class TelephonyDiagnosticsViewModel : ViewModel
    {
        private readonly TelephonyDiagnosticsViewModelSettings _settings;

        [Preserve]
        public TelephonyDiagnosticsViewModel([NotNull] TelephonyDiagnosticsViewModelSettings settings)
        {
            _settings = settings;

            // The handle returned by Enable is kept in Disposable. Disposing the view model
            // releases it, and the service is enabled only while this screen exists.
            Disposable.Add(settings.Service.Enable());

            // Status lives on the service, so its changes must be forwarded to both derived
            // properties here.
            UIHelper.Link(_settings.Service, x => nameof(x.Status), nameof(StatusLabelText));
            UIHelper.Link(_settings.Service, x => nameof(x.Status), nameof(StatusLabelTextColor));
        }

        public string StatusLabelText
        {
            get
            {
                // Any status other than NoNetwork or Ready, including values added later, shows
                // the unsupported text.
                switch (_settings.Service.Status)
                {
                case TelephonyDiagnosticsStatus.NoNetwork:
                    return _settings.I18nService.TelephonyDiagnosticsNoNetwork;
                case TelephonyDiagnosticsStatus.Ready:
                    return _settings.I18nService.TelephonyDiagnosticsReady;
                default:
                    return _settings.I18nService.TelephonyDiagnosticsUnsupported;
                }
            }
        }

        public string DiagnosticsCellPhoneLabelText => _settings.I18nService.DiagnosticsCellPhone;

        public NColor StatusLabelTextColor
        {
            get
            {
                // Uses the same mapping as StatusLabelText, so the text and its color always
                // describe the same status.
                switch (_settings.Service.Status)
                {
                case TelephonyDiagnosticsStatus.NoNetwork:
                    return _settings.ColorService.TelephonyDiagnosticsNoNetwork;
                case TelephonyDiagnosticsStatus.Ready:
                    return _settings.ColorService.TelephonyDiagnosticsReady;
                default:
                    return _settings.ColorService.TelephonyDiagnosticsUnsupported;
                }
            }
        }
    }
}
