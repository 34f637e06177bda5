/*
 * Drives the main screen's well-being button from a URL in the feature configuration. When that
 * URL is null, the button is disabled and shows the disabled icon, the disabled colour and an
 * empty label. Otherwise it shows the well-being menu text with the enabled icon and colour.
 * Pressing it navigates with a WellBeingSelected message carrying the URL, then logs telemetry.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Drawing;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Screens.Main
{
    [BasePriority(AsyncThreading.DefaultAspectPriority_Base)]
    [CancelAsync]
    public class WellBeingActionButtonStrategy : IActionButtonStrategy
    {
        private readonly ISafeZoneAppImageService          _imageService;
        private readonly ISafeZoneAppI18nService           _i18NService;
        private readonly ISafeZoneAppColorService          _colorService;
        private readonly ISafeZoneAppTelemetryService      _telemetryService;
        private readonly ISafeZoneAppSafeZoneFeatureService _featureConfigService;
        private readonly IUINavigation          _navigation;

        public WellBeingActionButtonStrategy([NotNull] ISafeZoneAppSafeZoneFeatureService featureConfigService,
                                             [NotNull] ISafeZoneAppImageService imageService,
                                             [NotNull] ISafeZoneAppI18nService i18NService,
                                             [NotNull] ISafeZoneAppColorService colorService,
                                             [NotNull] ISafeZoneAppTelemetryService telemetryService,
                                             [NotNull] IUINavigation navigation)
        {
            _featureConfigService = featureConfigService;
            _imageService         = imageService;
            _i18NService          = i18NService;
            _colorService         = colorService;
            _telemetryService     = telemetryService;
            _navigation           = navigation;
        }

        public ActionButton.Type    ButtonType   => ActionButton.Type.Info;
        /// <summary>
        /// Reads the URL on every access, so the enabled state follows the current configuration
        /// with nothing cached.
        /// </summary>
        public bool                 IsDisabled   => ChooseUrl() == null;
        public bool                 IsToggledOn  => false;

        public NImage Image
        {
            get
            {
                return !IsDisabled ? _imageService.InfoActionButtonEnabled : _imageService.InfoActionButtonDisabled;
            }
        }

        public string Text
        {
            get
            {
                // A disabled button shows an empty label rather than null.
                return !IsDisabled ? _i18NService.MenuWellBeing : string.Empty;
            }
        }

        public NColor TextColor
        {
            get
            {
                return !IsDisabled ? _colorService.ActionButtonTextEnabled : _colorService.ActionButtonTextDisabled;
            }
        }

        public Object Parameter
        {
            get
            {
                return null;
            }
        }
            
        public Task OnPressed()
        {
            // The URL is read again here instead of relying on IsDisabled, so a press with no URL
            // skips navigation but still records telemetry.
            var url = ChooseUrl();
            if(url != null)
                _navigation.Navigate<WellBeingSelected>(new WellBeingSelected(url));
            _telemetryService.OnMainWellBeingPressed();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Single place the URL is fetched, shared by IsDisabled and OnPressed.
        /// </summary>
        private Uri ChooseUrl()
        {
            return _featureConfigService.WellBeingUrl;
        }
    }

    /// <summary>
    /// Carries the chosen well-being URL as the navigation payload; OnPressed passes this type as
    /// the generic argument to Navigate.
    /// </summary>
    [CancelAsync]
    public sealed class WellBeingSelected
    {
        public WellBeingSelected([NotNull] Uri url)
        {
            Url = url;
        }

        public Uri Url { get; }
    }
}
