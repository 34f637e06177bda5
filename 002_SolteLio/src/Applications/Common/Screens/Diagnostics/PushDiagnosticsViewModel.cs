namespace SolteLio.Applications.Common.Screens.Diagnostics
{
    using System.Reactive;
    using System.Reactive.Linq;
    using SolteLio.Applications.Services;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;

    /// <summary>
    /// Class containing settings for <see cref="PushDiagnosticsViewModel"/> constructor.
    /// </summary>
    public class PushDiagnosticsViewModelSettings
        : Settings
    {

        /// <summary>
        /// Initializes a new instanceof the <see cref="PushDiagnosticsViewModelSettings"/> class.
        /// </summary>
        /// <param name="service">Reference to the <see cref="IPushDiagnosticsService"/> instance.</param>
        /// <param name="i18nService">Reference to the <see cref="IDiagnosticsI18nService"/> instance.</param>
        /// <param name="colorService">Reference to the <see cref="IDiagnosticsColorService"/> instance.</param>
        [Preserve]
        public PushDiagnosticsViewModelSettings(
            [NotNull] IPushDiagnosticsService service,
            [NotNull] IDiagnosticsI18nService i18nService,
            [NotNull] IDiagnosticsColorService colorService)
        {
            // Values are stored as given; the [NotNull] annotations state that callers must not
            // pass null.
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
        public IPushDiagnosticsService Service { get; }

    }

    /// <summary>
    /// View model for the push diagnostics dialog/screen.
    /// </summary>
    [CancelAsync]
    public sealed class PushDiagnosticsViewModel
        : ViewModel
    {
        /// <summary>
        /// Holds the push service and its localized strings and colours for the lifetime of the
        /// view model.
        /// </summary>
        private readonly PushDiagnosticsViewModelSettings _settings;

        /// <summary>
        /// Initializes a new instanceof the <see cref="PushDiagnosticsViewModel"/> class.
        /// </summary>
        /// <param name="settings">Class containing constructor settings parameters.</param>
        [Preserve]
        public PushDiagnosticsViewModel([NotNull] PushDiagnosticsViewModelSettings settings)
        {
            // Settings are stored before Enable is called and before the links below, which read
            // the service through this field.
            _settings = settings.AsSealed();
            // The value returned by Enable is added to Disposable and released with the view
            // model.
            Disposable.Add(_settings.Service.Enable());

            // Setup the property links.
            UIHelper.Link(_settings.Service, x => nameof(x.Status) , nameof(StatusLabelText));
            // Text and colour both derive from Status, so each gets its own link. Without a link,
            // that property would not refresh when Status changes.
            UIHelper.Link(_settings.Service, x => nameof(x.Status) , nameof(StatusLabelTextColor));
        }

        /// <summary>
        /// Gets the Push notification cell label text.
        /// </summary>
        public string DiagnosticsCellPNLabelText =>
            _settings.I18nService.DiagnosticsCellPushNotifications;

        /// <summary>
        /// Gets the status display text.
        /// </summary>
        public string StatusLabelText => _settings.Service.Status switch
        {
            PushDiagnosticsStatus.Unknown               => _settings.I18nService.PushDiagnosticsUnknown,
            PushDiagnosticsStatus.Disabled              => _settings.I18nService.PushDiagnosticsDisabled,
            PushDiagnosticsStatus.NotRegistered         => _settings.I18nService.PushDiagnosticsNotRegistered,
            PushDiagnosticsStatus.NoNetwork             => _settings.I18nService.PushDiagnosticsNoNetwork,
            PushDiagnosticsStatus.Checking              => _settings.I18nService.PushDiagnosticsChecking,
            PushDiagnosticsStatus.Received              => _settings.I18nService.PushDiagnosticsReceived,
            _                                           => _settings.I18nService.PushDiagnosticsNotReceived,
        };

        /// <summary>
        /// Get the status indicator color.
        /// </summary>
        public Drawing.NColor StatusLabelTextColor => _settings.Service.Status switch
        {
            PushDiagnosticsStatus.Unknown               => _settings.ColorService.PushDiagnosticsUnknown,
            PushDiagnosticsStatus.Disabled              => _settings.ColorService.PushDiagnosticsDisabled,
            PushDiagnosticsStatus.NotRegistered         => _settings.ColorService.PushDiagnosticsNotRegistered,
            PushDiagnosticsStatus.NoNetwork             => _settings.ColorService.PushDiagnosticsNoNetwork,
            PushDiagnosticsStatus.Checking              => _settings.ColorService.PushDiagnosticsChecking,
            PushDiagnosticsStatus.Received              => _settings.ColorService.PushDiagnosticsReceived,
            _                                           => _settings.ColorService.PushDiagnosticsNotReceived,
        };
    }
}
