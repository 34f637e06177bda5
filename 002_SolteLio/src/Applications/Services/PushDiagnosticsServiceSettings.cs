/*
 * Bundles the five services PushDiagnosticsService depends on. These are the push service it tests
 * and watches, the client channel it enables during a test, the permission and foreground services
 * that decide whether a check runs, and the event broker passed to its base class. All five are
 * required and exposed read-only.
 */
using SolteLio.Threading.Tasks;
using SolteLio.UI.Services;

namespace SolteLio.Applications.Services
{
    public class PushDiagnosticsServiceSettings : Settings
    {
        #region Constructors

        [Preserve]
        public PushDiagnosticsServiceSettings(
            [NotNull] IPushService pushService,
            [NotNull] IClientChannelService clientChannelService,
            [NotNull] IDevicePermissionsService devicePermissionsService,
            [NotNull] IForegroundService foregroundService,
            [NotNull] IEventBrokerService eventBrokerService)
        {
            // All five arguments are checked before any property is assigned, so a null argument
            // throws before anything is stored.
            pushService.ValidateNotNull(nameof(pushService));
            clientChannelService.ValidateNotNull(nameof(clientChannelService));
            devicePermissionsService.ValidateNotNull(nameof(devicePermissionsService));
            foregroundService.ValidateNotNull(nameof(foregroundService));
            eventBrokerService.ValidateNotNull(nameof(eventBrokerService));

            this.PushService = pushService;
            this.ClientChannelService = clientChannelService;
            this.DevicePermissionsService = devicePermissionsService;
            this.ForegroundService = foregroundService;
            this.EventBrokerService = eventBrokerService;
        }
        #endregion

        #region Properties
        public IPushService PushService { get; }
        public IClientChannelService ClientChannelService { get; }

        public IDevicePermissionsService DevicePermissionsService { get; }
        public IForegroundService ForegroundService { get; }
        public IEventBrokerService EventBrokerService { get; }
        #endregion
    }
}
