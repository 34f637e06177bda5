namespace SolteLio.Applications.Common.Screens.Diagnostics
{
    using System.Reactive;
    using System.Reactive.Linq;
    using SolteLio.Applications.Services;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;

    /// <summary>
    /// Class containing settings for <see cref="SmsDiagnosticsViewModel"/> constructor.
    /// </summary>
    public class SmsDiagnosticsViewModelSettings
        : Settings
    {

        /// <summary>
        /// Initializes a new instanceof the <see cref="SmsDiagnosticsViewModelSettings"/> class.
        /// </summary>
        /// <param name="service">Reference to the <see cref="ISmsDiagnosticsService"/> instance.</param>
        /// <param name="i18nService">Reference to the <see cref="IDiagnosticsI18nService"/> instance.</param>
        /// <param name="colorService">Reference to the <see cref="IDiagnosticsColorService"/> instance.</param>
        [Preserve]
        public SmsDiagnosticsViewModelSettings(
            [NotNull] ISmsDiagnosticsService service,
            [NotNull] IDiagnosticsI18nService i18nService,
            [NotNull] IDiagnosticsColorService colorService)
        {
            // Values are stored as given; callers must supply non-null services.
            Service             = service;
            I18nService         = i18nService;
            ColorService        = colorService;
        }

        /// <summary>
        /// Gets a reference to the color service.
        /// </summary>
        public IDiagnosticsColorService ColorService { get; }

        /// <summary>
        /// Gets a reference to the i18n service.
        /// </summary>
        public IDiagnosticsI18nService I18nService { get; }

        /// <summary>
        /// Gets a reference to the bound service.
        /// </summary>
        public ISmsDiagnosticsService Service { get; }

    }

    /// <summary>
    /// View model for the sms diagnostics dialog/screen.
    /// </summary>
    [CancelAsync]
    public sealed class SmsDiagnosticsViewModel
        : ViewModel
    {
        /// <summary>
        /// Holds the SMS service and its localized strings and colours for the lifetime of the view
        /// model.
        /// </summary>
        private readonly SmsDiagnosticsViewModelSettings _settings;

        /// <summary>
        /// Initializes a new instanceof the <see cref="SmsDiagnosticsViewModel"/> class.
        /// </summary>
        /// <param name="settings">Class containing constructor settings parameters.</param>
        [Preserve]
        public SmsDiagnosticsViewModel([NotNull] SmsDiagnosticsViewModelSettings settings)
        {
            // The settings are stored first because Enable and the links below read the service
            // through this field.
            _settings = settings;
            // The value returned by Enable is added to Disposable and released with the view
            // model.
            Disposable.Add(_settings.Service.Enable());

            // Setup the property links.
            UIHelper.Link(_settings.Service, x => nameof(x.Status) , nameof(StatusLabelText));
            // Status drives both text and colour, so both are linked. Any status other than
            // NoNetwork or Ready shows the unsupported text and colour.
            UIHelper.Link(_settings.Service, x => nameof(x.Status) , nameof(StatusLabelTextColor));
        }

        /// <summary>
        /// Gets the status display text.
        /// </summary>
        public string StatusLabelText => _settings.Service.Status switch
        {
            SmsDiagnosticsStatus.NoNetwork      => _settings.I18nService.SmsDiagnosticsNoNetwork,
            SmsDiagnosticsStatus.Ready          => _settings.I18nService.SmsDiagnosticsReady,
            _                                   => _settings.I18nService.SmsDiagnosticsUnsupported,
        };

        /// <summary>
        /// Gets the SMS cell label text.
        /// </summary>
        public string DiagnosticsCellSMSLabelText =>
            _settings.I18nService.DiagnosticsCellSMS;

        /// <summary>
        /// Gets the status indicator color.
        /// </summary>
        public Drawing.NColor StatusLabelTextColor => _settings.Service.Status switch
        {
            SmsDiagnosticsStatus.NoNetwork      => _settings.ColorService.SmsDiagnosticsNoNetwork,
            SmsDiagnosticsStatus.Ready          => _settings.ColorService.SmsDiagnosticsReady,
            _                                   => _settings.ColorService.SmsDiagnosticsUnsupported,
        };
    }
}
