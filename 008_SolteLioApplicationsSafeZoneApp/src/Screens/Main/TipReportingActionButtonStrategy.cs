/*
 * Describes the main screen's tip-reporting action button and picks its label. The strategy
 * reports fixed state: never disabled, never toggled, no parameter, the enabled image and the
 * enabled text colour. Its text comes from TipReportingLabelChooser, which maps the feature
 * service's configured name to one of four localised labels. Pressing the button only records
 * telemetry, and the returned task is already complete.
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
    public class TipReportingActionButtonStrategy : IActionButtonStrategy
    {
        private readonly ISafeZoneAppImageService _imageService;
        private readonly ISafeZoneAppI18nService _i18NService;
        private readonly ISafeZoneAppSafeZoneFeatureService _safeZoneAppSafeZoneFeatureService;
        private readonly ISafeZoneAppColorService _colorService;
        private readonly ISafeZoneAppTelemetryService _telemetryService;

        public TipReportingActionButtonStrategy([NotNull] ISafeZoneAppImageService imageService,
            [NotNull] ISafeZoneAppI18nService i18NService,
            [NotNull] ISafeZoneAppColorService colorService,
            [NotNull] ISafeZoneAppSafeZoneFeatureService safeZoneAppSafeZoneFeatureService,
            [NotNull] ISafeZoneAppTelemetryService telemetryService)
        {
            _imageService = imageService;
            _i18NService = i18NService;
            _colorService = colorService;
            _safeZoneAppSafeZoneFeatureService = safeZoneAppSafeZoneFeatureService;
            _telemetryService = telemetryService;
        }

        public ActionButton.Type ButtonType => ActionButton.Type.TipReporting;
        public bool IsDisabled => false;
        public bool IsToggledOn => false;
        public NImage Image => _imageService.TipReportingActionButtonEnabled;
        /// <summary>
        /// Recomputed on every read, so a change in the configured feature name shows up the next
        /// time the text is read.
        /// </summary>
        public string Text => TipReportingLabelChooser.Choose(_safeZoneAppSafeZoneFeatureService.TipReportingFeatureName, _i18NService);
        public NColor TextColor => _colorService.ActionButtonTextEnabled;
        public Object Parameter => null;

        /// <summary>
        /// Does no navigation itself; it logs the press and returns an already completed task.
        /// </summary>
        public Task OnPressed()
        {
            _telemetryService.OnMainReportTipPressed();
            return Task.CompletedTask;
        }
    }

    [CancelAsync]
    public static class TipReportingLabelChooser
    {
        /// <summary>
        /// Maps a feature-name key to a localised label; for example "see-it-say-it" yields
        /// TipsSeeItSayItLabel.
        /// </summary>
        public static string Choose(string resourceKey, [NotNull] ISafeZoneAppI18nService i18nService)
        {
            string label;

            // A null key is turned into the empty string, which matches no case and so yields the
            // default label.
            switch (resourceKey ?? string.Empty)
            {
                case "report-a-tip":
                    label = i18nService.TipsReportTipLabel;
                    break;

                case "send-a-report":
                    label = i18nService.TipsSendReportLabel;
                    break;

                case "see-it-say-it":
                    label = i18nService.TipsSeeItSayItLabel;
                    break;

                case "report-something":
                    label = i18nService.TipsReportSomethingLabel;
                    break;

                // Unknown, empty or null keys get the same label as "report-a-tip".
                default:
                    label = i18nService.TipsReportTipLabel;
                    break;
            }

            return label;
        }
    }
}
