/*
 * Supplies a Buses action button that is always enabled, never toggled on and carries no
 * parameter. Its image, label and colour come from the app's image, text and colour services.
 */
using System;
using System.Threading.Tasks;

using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Drawing;

namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    public class BusesActionButtonStrategy : IActionButtonStrategy {
        private readonly ISafeZoneAppImageService _imageService;
        private readonly ISafeZoneAppI18nService _i18NService;
        private readonly ISafeZoneAppColorService _colorService;
        private readonly ISafeZoneAppTelemetryService _telemetryService;

        /// <summary>
        /// All four services are required, and a null one throws ArgumentNullException.
        /// </summary>
        public BusesActionButtonStrategy([NotNull] ISafeZoneAppImageService imageService,
                                         [NotNull] ISafeZoneAppI18nService i18NService,
                                         [NotNull] ISafeZoneAppColorService colorService,
                                         [NotNull] ISafeZoneAppTelemetryService telemetryService) {
            _imageService = imageService ?? throw new ArgumentNullException(nameof(imageService));
            _i18NService = i18NService ?? throw new ArgumentNullException(nameof(i18NService));
            _colorService = colorService ?? throw new ArgumentNullException(nameof(colorService));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
        }


        public ActionButton.Type ButtonType => ActionButton.Type.Buses;
        public bool IsDisabled => false;
        public bool IsToggledOn => false;
        /// <summary>
        /// Always uses the enabled image and text colour because IsDisabled is fixed at false.
        /// Whether a bus URL exists is settled earlier by the factory's fallback rule.
        /// </summary>
        public NImage Image => _imageService.BusesActionButtonEnabled;
        public string Text => _i18NService.ButtonBuses;
        public NColor TextColor => _colorService.ActionButtonTextEnabled;
        public object? Parameter => null;

        /// <summary>
        /// Pressing only records a telemetry event. No navigation or other action happens in this
        /// method.
        /// </summary>
        public async Task OnPressed() {
            _telemetryService.OnMainBusesPressed();
        }
    }
}
