/*
 * Bundles the services SettingsViewModel reads and writes into one constructor argument, each
 * exposed read-only exactly as supplied.
 */
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.SafeZone.Core.Protocol.Service;
using SolteLio.SafeZone.Users.Protocol.Service;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Screens.Settings
{
	[CancelAsync]
	public class SettingsViewModelSettings : SolteLio.Settings
	{
		#region Construction

		[Preserve]
		public SettingsViewModelSettings(
			[NotNull] ISafeZoneAppConfigService configService,
			[NotNull] ISafeZoneService          safeZoneService,
			[NotNull] ISafeZoneAppI18nService    i18nService,
			[NotNull] IVersionNotificationService versionNotificationService,
			[NotNull] IDevicePermissionsService devicePermissionsService,
			[NotNull] IUserInfoService          userInfoService)
		{
			ConfigService              = configService;
			SafeZoneService            = safeZoneService;
			I18nService                = i18nService;
			VersionNotificationService = versionNotificationService;
			DevicePermissionsService   = devicePermissionsService;
			UserInfoService            = userInfoService;
		}
		#endregion

		#region Property Accessors/Mutators

		/// <summary>
		/// Holds the auto check-in flags, the location profile and the remote background schedule
		/// flag that the screen reads and toggles.
		/// </summary>
		public ISafeZoneAppConfigService     ConfigService              { get; }
		public ISafeZoneService              SafeZoneService            { get; }
		public ISafeZoneAppI18nService       I18nService                { get; }
		/// <summary>
		/// Stores the inverted show-new-version choice as AlwaysSkipNewVersion.
		/// </summary>
		public IVersionNotificationService   VersionNotificationService { get; }
		/// <summary>
		/// Its push-permission flag is one of the two inputs to the battery optimization setting.
		/// </summary>
		public IDevicePermissionsService     DevicePermissionsService   { get; }
		/// <summary>
		/// When it reports unavailable, the screen shows empty name and email.
		/// </summary>
		public IUserInfoService              UserInfoService            { get; }
		#endregion
	}
}
