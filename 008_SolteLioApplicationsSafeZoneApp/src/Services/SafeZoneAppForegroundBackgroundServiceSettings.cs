/*
 * Carries the five services the foreground/background service depends on, each assigned once in
 * the constructor and exposed read-only. Foreground state and device permissions drive its
 * enable/disable decision, and the config service supplies the kiosk-mode change notice. The
 * client channel and location services are the ones that get enabled and disabled.
 */
using SolteLio.Applications.Services;
using SolteLio.SafeZone.Core.Application;
using SolteLio.Threading.Tasks;
using PostSharp.Serialization;

namespace SolteLio.Applications.SafeZoneApp.Services
{
	[CancelAsync]
	public class SafeZoneAppForegroundBackgroundServiceSettings : Settings
	{
		[Preserve]
		public SafeZoneAppForegroundBackgroundServiceSettings
		(
			[NotNull]
			IForegroundService foregroundService,

			[NotNull]
			ISafeZoneAppConfigService configService,

			[NotNull]
			ILocationService locationService,

			[NotNull]
			IClientChannelService clientChannelService,

			[NotNull]
			IDevicePermissionsService devicePermissionsService
		)
		{
			ForegroundService	 = foregroundService;
			ConfigService		 = configService;
			LocationService		 = locationService;
			ClientChannelService	 = clientChannelService;
			DevicePermissionsService = devicePermissionsService;
		}

		public IClientChannelService ClientChannelService { get; }

		public ISafeZoneAppConfigService ConfigService { get; }

		public IDevicePermissionsService DevicePermissionsService { get; }

		public IForegroundService ForegroundService { get; }

		public ILocationService LocationService { get; }
	}
}
