/*
 * Provides an Info action button whose target URL depends on whether the device is currently
 * inside any safe zone. It also defines InformationSelected, the message sent through navigation
 * when the button is pressed. Every displayed property recomputes the URL through ChooseUrl, so
 * enabled state, image, label and colour follow zone transitions without any cached state. When no
 * URL applies to the device's current side of the zone boundary, the button shows as disabled with
 * an empty label.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Drawing;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    /// <summary>
    /// Carries the chosen URL as the navigation payload, and a null URL is refused at construction.
    /// </summary>
    public sealed class InformationSelected {
        public InformationSelected([NotNull] Uri url) {
            Url = url ?? throw new ArgumentNullException(nameof(url));
        }


        public Uri Url { get; }
    }


    public class InfoActionButtonStrategy : IActionButtonStrategy {
        private readonly ISafeZoneAppImageService _imageService;
        private readonly ISafeZoneAppI18nService _i18NService;
        private readonly ISafeZoneAppColorService _colorService;
        private readonly ISafeZoneAppTelemetryService _telemetryService;
        private readonly ISafeZoneService _safeZoneService;
        private readonly ISafeZoneAppSafeZoneFeatureService _featureConfigService;
        private readonly IUINavigation _navigation;

        public InfoActionButtonStrategy([NotNull] ISafeZoneService safeZoneService,
                                        [NotNull] ISafeZoneAppSafeZoneFeatureService featureConfigService,
                                        [NotNull] ISafeZoneAppImageService imageService,
                                        [NotNull] ISafeZoneAppI18nService i18NService,
                                        [NotNull] ISafeZoneAppColorService colorService,
                                        [NotNull] ISafeZoneAppTelemetryService telemetryService,
                                        [NotNull] IUINavigation navigation) {
            _safeZoneService = safeZoneService ?? throw new ArgumentNullException(nameof(safeZoneService));
            _featureConfigService = featureConfigService ?? throw new ArgumentNullException(nameof(featureConfigService));
            _imageService = imageService ?? throw new ArgumentNullException(nameof(imageService));
            _i18NService = i18NService ?? throw new ArgumentNullException(nameof(i18NService));
            _colorService = colorService ?? throw new ArgumentNullException(nameof(colorService));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
            _navigation = navigation ?? throw new ArgumentNullException(nameof(navigation));
        }


        public ActionButton.Type ButtonType => ActionButton.Type.Info;
        /// <summary>
        /// True exactly when the URL for the current inside or outside state is null. It is
        /// evaluated on each read, so the three properties below can change between reads as the
        /// device moves.
        /// </summary>
        public bool IsDisabled => ChooseUrl() == null;
        public bool IsToggledOn => false;
        public NImage Image => IsDisabled ? _imageService.InfoActionButtonDisabled : _imageService.InfoActionButtonEnabled;
        public string Text => IsDisabled ? string.Empty : _i18NService.MenuInformation;
        public NColor TextColor => IsDisabled ? _colorService.ActionButtonTextDisabled : _colorService.ActionButtonTextEnabled;
        public object? Parameter => null;

        /// <summary>
        /// Reads the URL again instead of relying on an earlier IsDisabled check, and navigates
        /// only when it is non-null. Telemetry is recorded on every press, including presses that
        /// navigate nowhere.
        /// </summary>
        public async Task OnPressed() {
            var url = ChooseUrl();
            if (url != null) {
                _navigation.Navigate<InformationSelected>(new InformationSelected(url));
            }

            _telemetryService.OnMainInformationPressed();
        }


        /// <summary>
        /// Counts as inside when the transition monitor lists at least one zone. An empty list
        /// selects the outside URL. Example: inside one zone returns InformationUrl, and inside
        /// none returns OutsideZoneInformationUrl.
        /// </summary>
        private Uri? ChooseUrl() {
            var insideSafeZone = _safeZoneService.TransitionMonitor.Inside.Any();
            return insideSafeZone
                       ? _featureConfigService.InformationUrl
                       : _featureConfigService.OutsideZoneInformationUrl;
        }
    }
}
