/*
 * Describes the main screen's action button for reporting a tip with a category already chosen.
 * The feature service's ActionButton1PreselectedTip supplies both the button text, its
 * CategoryText, and the Parameter value, read afresh on each access. The button is never disabled
 * or toggled and always shows the single-category icon. Pressing it only records telemetry and
 * returns a completed task.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Drawing;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Screens.Main
{
    [BasePriority(AsyncThreading.DefaultAspectPriority_Base)]
    [CancelAsync]
    public class TipReportingPreselectedCategoryActionButtonStrategy : IActionButtonStrategy
    {
        private readonly ISafeZoneAppImageService _imageService;
        private readonly ISafeZoneAppSafeZoneFeatureService _safeZoneAppSafeZoneFeatureService;
        private readonly ISafeZoneAppColorService _colorService;
        private readonly ISafeZoneAppTelemetryService _telemetryService;

        public TipReportingPreselectedCategoryActionButtonStrategy([NotNull] ISafeZoneAppImageService imageService,
            [NotNull] ISafeZoneAppColorService colorService,
            [NotNull] ISafeZoneAppSafeZoneFeatureService safeZoneAppSafeZoneFeatureService,
            [NotNull] ISafeZoneAppTelemetryService telemetryService)
        {
            _imageService = imageService;
            _colorService = colorService;
            _safeZoneAppSafeZoneFeatureService = safeZoneAppSafeZoneFeatureService;
            _telemetryService = telemetryService;
        }

        public ActionButton.Type ButtonType => ActionButton.Type.TipReportingPreselectedCategory;
        public bool IsDisabled => false;
        public bool IsToggledOn => false;
        public NImage Image => _imageService.SingleCategoryIcon;
        /// <summary>
        /// The null-conditional gives null text instead of throwing when no preselected tip is
        /// configured.
        /// </summary>
        public string Text => _safeZoneAppSafeZoneFeatureService.ActionButton1PreselectedTip?.CategoryText;

        public NColor TextColor => _colorService.ActionButtonTextEnabled;
        /// <summary>
        /// Returns the whole preselected tip, not just its text, as the button parameter; it is
        /// null when none is configured.
        /// </summary>
        public Object Parameter => _safeZoneAppSafeZoneFeatureService.ActionButton1PreselectedTip;

        public Task OnPressed()
        {
            _telemetryService.OnMainReportTipPreselectedCategoryPressed();
            return Task.CompletedTask;
        }
    }
}
