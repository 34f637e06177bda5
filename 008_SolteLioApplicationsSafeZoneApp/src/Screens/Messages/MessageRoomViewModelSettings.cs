/*
 * Bundles seven services for the message room screen into one settings object derived from
 * SolteLio.Settings. The constructor receives each service, stores it in a get-only property, and
 * nothing reassigns them afterwards.
 */
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.SafeZone.Messages.Application;
using SolteLio.UI.Services;
using PostSharp;
using IAlertService = SolteLio.Applications.Services.IAlertService;

namespace SolteLio.Applications.SafeZoneApp.Screens.Messages
{
    public class MessageRoomViewModelSettings : SolteLio.Settings
    {
        [Preserve]
        public MessageRoomViewModelSettings([NotNull] IMessageService messageService,
            [NotNull] IAlertService alertService, [NotNull] ISafeZoneAppI18nService i18nService, [NotNull] ISafeZoneAppImageService imageService, [NotNull] ISafeZoneAppTelemetryService telemetryService, [NotNull] ITelephonyService telephonyService,  [NotNull] IUserIdService userIdService)
        {
            MessageService = messageService;
            AlertService = alertService;
            I18nService = i18nService;
            ImageService = imageService;
            TelemetryService = telemetryService;
            TelephonyService = telephonyService;
            UserIdService = userIdService;
        }

        /// <summary>
        /// Each property has only a getter, so it can be set only in the constructor.
        /// </summary>
        public IAlertService AlertService { get; }
        
        public ISafeZoneAppI18nService I18nService { get; }
        
        public ISafeZoneAppImageService ImageService { get; }
        
        public IMessageService MessageService { get; }
        
        public ISafeZoneAppTelemetryService TelemetryService { get; }
        
        public ITelephonyService TelephonyService { get; }
        
        public IUserIdService UserIdService { get; }
    }
}
