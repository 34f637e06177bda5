/*
 * Turns a configured button-type string into a fully wired ActionButton. The string is first
 * parsed into an ActionButton.Type. That type is then checked against the feature service to
 * decide whether the requested button can work, and Torch is substituted when it cannot. Build
 * picks the strategy for the resulting type and hands it only the injected services that
 * strategy's constructor asks for. GetTypeThatWillBeBuilt exposes the same decision, so a caller
 * can learn the outcome without constructing a button.
 */
using System;

using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Screens.Main {
    /// <summary>
    /// Holds every service that any of the strategies needs, so Build can pass each one along.
    /// </summary>
    public class ActionButtonFactory {
        private readonly ISafeZoneService _safeZoneService;
        private readonly ISafeZoneAppSafeZoneFeatureService _safeZoneFeatureService;
        private readonly ITorchService _torchService;
        private readonly ISafeZoneAppImageService _imageService;
        private readonly ISafeZoneAppI18nService _i18NService;
        private readonly ISafeZoneAppColorService _colorService;
        private readonly IDevicePermissionsService _devicePermissionsService;
        private readonly ISafeZoneAppTelemetryService _telemetryService;
        private readonly IUINavigation _navigation;
        
        /// <summary>
        /// Each argument is required, and the first null one throws ArgumentNullException.
        /// </summary>
        public ActionButtonFactory([NotNull] ISafeZoneService safeZoneService,
                                   [NotNull] ISafeZoneAppSafeZoneFeatureService safeZoneFeatureService,
                                   [NotNull] ITorchService torchService,
                                   [NotNull] ISafeZoneAppImageService imageService,
                                   [NotNull] ISafeZoneAppI18nService i18NService,
                                   [NotNull] ISafeZoneAppColorService colorService,
                                   [NotNull] IDevicePermissionsService devicePermissionsService,
                                   [NotNull] ISafeZoneAppTelemetryService telemetryService,
                                   [NotNull] IUINavigation navigation) {
            _safeZoneService = safeZoneService ?? throw new ArgumentNullException(nameof(safeZoneService));
            _safeZoneFeatureService = safeZoneFeatureService ?? throw new ArgumentNullException(nameof(safeZoneFeatureService));
            _torchService = torchService ?? throw new ArgumentNullException(nameof(torchService));
            _imageService = imageService ?? throw new ArgumentNullException(nameof(imageService));
            _i18NService = i18NService ?? throw new ArgumentNullException(nameof(i18NService));
            _colorService = colorService ?? throw new ArgumentNullException(nameof(colorService));
            _devicePermissionsService = devicePermissionsService ?? throw new ArgumentNullException(nameof(devicePermissionsService));
            _telemetryService = telemetryService ?? throw new ArgumentNullException(nameof(telemetryService));
            _navigation = navigation ?? throw new ArgumentNullException(nameof(navigation));
        }


        /// <summary>
        /// Matches the configuration keys by exact, case-sensitive comparison. Anything else goes
        /// to the default branch and yields Torch, including a null string, which a C# switch also
        /// sends to default. This method therefore never returns Unknown. Example: "Buses" with a
        /// capital B matches no case and becomes Torch.
        /// </summary>
        private static ActionButton.Type StringToActionButtonType(string buttonType) {
            ActionButton.Type parsedType;
            switch (buttonType) {
                case "torch": {
                    parsedType = ActionButton.Type.Torch;
                    break;
                }
                case "tip_reporting": {
                    parsedType = ActionButton.Type.TipReporting;
                    break;
                }
                case "tip_reporting_preselected": {
                    parsedType = ActionButton.Type.TipReportingPreselectedCategory;
                    break;
                }
                case "buses": {
                    parsedType = ActionButton.Type.Buses;
                    break;
                }
                case "info": {
                    parsedType = ActionButton.Type.Info;
                    break;
                }
                default: {
                    parsedType = ActionButton.Type.Torch;
                    break;
                }
            }

            return parsedType;
        }

        /// <summary>
        /// Returns true when the parsed type cannot work with the current feature configuration and
        /// must be replaced by Torch.
        /// </summary>
        private static bool ShouldFallBackToTorch([NotNull] ISafeZoneAppSafeZoneFeatureService safeZoneFeatureService,
                                                  ActionButton.Type buttonType) {
            if (safeZoneFeatureService == null) {
                throw new ArgumentNullException(nameof(safeZoneFeatureService));
            }

            bool fallBack;
            switch (buttonType) {
                // Unknown and any value outside the declared enum members fall back, so both end
                // up as a Torch button.
                case ActionButton.Type.Unknown: {
                    fallBack = true;
                    break;
                }
                case ActionButton.Type.Torch: {
                    fallBack = false;
                    break;
                }
                // Both tip-reporting variants depend on the same feature flag, so disabling tip
                // reporting removes both.
                case ActionButton.Type.TipReporting: {
                    fallBack = safeZoneFeatureService.IsTipReportingDisabled;
                    break;
                }
                case ActionButton.Type.TipReportingPreselectedCategory: {
                    fallBack = safeZoneFeatureService.IsTipReportingDisabled;
                    break;
                }
                case ActionButton.Type.Buses: {
                    // Falls back only when no bus URL is configured at all. The URL's content is
                    // not inspected.
                    fallBack = safeZoneFeatureService.BusesUrl == null;
                    break;
                }
                // Info never falls back here. Its strategy instead shows itself as disabled when
                // no information URL applies.
                case ActionButton.Type.Info: {
                    fallBack = false;
                    break;
                }
                default: {
                    fallBack = true;
                    break;
                }
            }

            return fallBack;
        }


        /// <summary>
        /// Combines parsing with the fallback rule. Example: "buses" with BusesUrl null parses to
        /// Buses, ShouldFallBackToTorch returns true, and Torch is returned. By contrast, "info"
        /// always returns Info.
        /// </summary>
        public ActionButton.Type GetTypeThatWillBeBuilt(string buttonType) {
            ActionButton.Type type = StringToActionButtonType(buttonType);
            bool shouldFallBack = ShouldFallBackToTorch(_safeZoneFeatureService, type);
            if (!shouldFallBack) {
                return type;
            }

            return ActionButton.Type.Torch;
        }

        /// <summary>
        /// Switches on the resolved type rather than the raw string, so the fallback rule is
        /// applied before any strategy is chosen.
        /// </summary>
        public ActionButton Build(string buttonType) {
            switch (GetTypeThatWillBeBuilt(buttonType)) {
                case ActionButton.Type.TipReporting: {
                    return new ActionButton(
                        new TipReportingActionButtonStrategy(
                            _imageService,
                            _i18NService,
                            _colorService,
                            _safeZoneFeatureService,
                            _telemetryService
                        )
                    );
                }
                case ActionButton.Type.TipReportingPreselectedCategory: {
                    return new ActionButton(
                        new TipReportingPreselectedCategoryActionButtonStrategy(
                            _imageService,
                            _colorService,
                            _safeZoneFeatureService,
                            _telemetryService
                        )
                    );
                }
                case ActionButton.Type.Buses: {
                    return new ActionButton(
                        new BusesActionButtonStrategy(
                            _imageService,
                            _i18NService,
                            _colorService,
                            _telemetryService
                        )
                    );
                }
                case ActionButton.Type.Info: {
                    return new ActionButton(
                        new InfoActionButtonStrategy(
                            _safeZoneService,
                            _safeZoneFeatureService,
                            _imageService,
                            _i18NService,
                            _colorService,
                            _telemetryService,
                            _navigation
                        )
                    );
                }
                // Handles Torch, which is also where every fallback and every unrecognised string
                // ends up.
                default: {
                    return new ActionButton(
                        new TorchActionButtonStrategy(
                            _torchService,
                            _imageService,
                            _i18NService,
                            _colorService,
                            _devicePermissionsService,
                            _telemetryService
                        )
                    );
                }
            }
        }
    }
}
