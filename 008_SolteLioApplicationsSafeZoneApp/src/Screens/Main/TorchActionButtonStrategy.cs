/*
 * Drives the main screen's torch button from the torch service's live state. TorchButtonState
 * folds availability and on/off into one of three values. The disabled flag, toggle flag, icon,
 * text and text colour are all derived from that value on each read, so nothing is cached.
 * Pressing the button logs telemetry, asks for torch permission and flips the torch only if that
 * request succeeds.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Drawing;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Screens.Main
{
    [BasePriority(AsyncThreading.DefaultAspectPriority_Base)]
    [CancelAsync]
    public class TorchActionButtonStrategy : IActionButtonStrategy
    {
        private readonly ITorchService _torchService;
        private readonly ISafeZoneAppImageService           _imageService;
        private readonly ISafeZoneAppI18nService            _i18NService;
        private readonly ISafeZoneAppColorService           _colorService;
        private readonly IDevicePermissionsService _devicePermissionsService;
        private readonly ISafeZoneAppTelemetryService _telemetryService;

        public TorchActionButtonStrategy(
            [NotNull] ITorchService torchService,
            [NotNull] ISafeZoneAppImageService imageService,
            [NotNull] ISafeZoneAppI18nService i18NService,
            [NotNull] ISafeZoneAppColorService colorService,
            [NotNull] IDevicePermissionsService devicePermissionsService,
            [NotNull] ISafeZoneAppTelemetryService telemetryService)
        {
            _torchService = torchService;
            _imageService = imageService;
            _i18NService  = i18NService;
            _colorService = colorService;
            _devicePermissionsService = devicePermissionsService;
            _telemetryService = telemetryService;
        }

        /// <summary>
        /// Availability is checked first, so an unavailable torch reports Disabled whatever IsOn
        /// says; available and off gives Off, available and on gives On.
        /// </summary>
        public TorchButtonState TorchButtonState =>
            !_torchService.IsAvailable
                ? TorchButtonState.Disabled
                : !_torchService.IsOn
                    ? TorchButtonState.Off
                    : TorchButtonState.On;

        public ActionButton.Type ButtonType => ActionButton.Type.Torch;
        public bool IsDisabled => TorchButtonState == TorchButtonState.Disabled;
        public bool IsToggledOn => TorchButtonState == TorchButtonState.On;

        public NImage Image
        {
            get
            {
                // Off shows the torch-disabled icon and On the enabled one; the remaining value,
                // Disabled, shows the unavailable icon.
                switch (TorchButtonState)
                {
                    case TorchButtonState.Off:
                        return _imageService.TorchDisabledIcon;

                    case TorchButtonState.On:
                        return _imageService.TorchEnabledIcon;

                    default:
                        return _imageService.TorchUnavailableIcon;
                }
            }
        }

        public string Text
        {
            get
            {
                // Off and On share the same available text; only an unavailable torch gets
                // different text.
                switch (TorchButtonState)
                {
                    case TorchButtonState.Off:
                        return _i18NService.TorchAvailableButton;

                    case TorchButtonState.On:
                        return _i18NService.TorchAvailableButton;

                    default:
                        return _i18NService.TorchUnavailableButton;
                }
            }
        }

        public NColor TextColor
        {
            get
            {
                // Each of the three states returns the same colour, so the text colour does not
                // change with torch state.
                switch (TorchButtonState)
                {
                    case TorchButtonState.Off:
                        return _colorService.TorchButtonTextDisabled;

                    case TorchButtonState.On:
                        return _colorService.TorchButtonTextDisabled;

                    default:
                        return _colorService.TorchButtonTextDisabled;
                }
            }
        }

        public Object Parameter => null;

        public async Task OnPressed()
        {
            _telemetryService.OnMainTorchPressed();
            // Telemetry is sent before the permission request, so a press is logged even when
            // permission is refused; any result other than PermissionOrPromptSuccess leaves the
            // torch untouched.
            if(await _devicePermissionsService.RequestTorchPermissionAsync() != DevicePermissionRequestResult.PermissionOrPromptSuccess)
                return;

            // Toggles by reading the current state and writing its opposite, so a second
            // successful press switches it back.
            _torchService.IsOn = !_torchService.IsOn;
        }
    }
}
