/*
 * Backs the settings screen, reading every value live from injected services and writing toggles
 * straight back to them. The constructor pairs service property names with this view model's
 * property names through UIHelper.Link. A derived property is linked once per source, and the
 * new-version setting is stored inverted. The setters change only the services and raise nothing
 * here themselves.
 */
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.SafeZone.Core.Protocol.Service;
using SolteLio.SafeZone.Users.Protocol.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using System.Linq;

namespace SolteLio.Applications.SafeZoneApp.Screens.Settings
{
	[CancelAsync]
	public sealed class SettingsViewModel : ViewModel
	{
		private readonly SettingsViewModelSettings _settings;

		#region Construction

		[Preserve]
		public SettingsViewModel([NotNull] SettingsViewModelSettings settings)
		{
			_settings = settings;
			
			UIHelper.Link(_settings.ConfigService, x => nameof(x.IsAutoCheckInEnabled), nameof(IsAutoCheckInEnabled));
			UIHelper.Link(_settings.ConfigService, x => nameof(x.IsAutoCheckInForced), nameof(IsAutoCheckInForced));
			// The service flag means skip, so the linked view property is its negation.
			UIHelper.Link(_settings.VersionNotificationService, x => nameof(x.AlwaysSkipNewVersion), nameof(IsShowNewVersionNotificationEnabled));
			// This property depends on two service flags, so it is linked once for each.
			UIHelper.Link(_settings.ConfigService, x => nameof(x.AllowRemoteBackgroundSchedule), nameof(IsAdvancedBatteryOptimizationsEnabled));
			UIHelper.Link(_settings.DevicePermissionsService, x => nameof(x.HasPushNotificationPermission), nameof(IsAdvancedBatteryOptimizationsEnabled));
		}
		#endregion

		#region Property Accessors/Mutators

		public LocationProfile CurrentLocationProfile => _settings.ConfigService.LocationProfile;

		/// <summary>
		/// Yields an empty string when the profile is unavailable or the address is null.
		/// </summary>
		public string EmailAddress => 
			IsUserProfileAvailable
				? (string)_settings.UserInfoService.EmailAddress ?? string.Empty
				: string.Empty;

		public string UserName =>
			IsUserProfileAvailable
				? _settings.UserInfoService.DisplayName
				: string.Empty;

		/// <summary>
		/// Names are joined by single spaces, for example "Home Office"; with no zones the result
		/// is empty.
		/// </summary>
		public string SafeZoneNames => 
			string.Join(
				separator: ' ',
				values:    _settings.SafeZoneService.SafeZones.Select(x => x.DisplayNameOrId));

		public ISafeZoneAppI18nService I18nService => _settings.I18nService;

		/// <summary>
		/// True only when remote background scheduling is allowed and push permission is held.
		/// </summary>
		public bool IsAdvancedBatteryOptimizationsEnabled => 
			_settings.ConfigService.AllowRemoteBackgroundSchedule
			&&
			_settings.DevicePermissionsService.HasPushNotificationPermission;
	
		public bool IsAutoCheckInEnabled => _settings.ConfigService.IsAutoCheckInEnabled;

		public bool IsAutoCheckInForced => _settings.ConfigService.IsAutoCheckInForced;

		public bool IsShowNewVersionNotificationEnabled => !_settings.VersionNotificationService.AlwaysSkipNewVersion;
	#endregion

		#region Command Handlers

		public void OnAllowAutomaticCheckInSelected(bool value) =>
			_settings.ConfigService.IsAutoCheckInEnabled = value;

		public void OnLocationProfileChanged(LocationProfile value) =>
			_settings.ConfigService.LocationProfile = value;

		public void OnAllowAdvancedBatteryOptimizationsSelected(bool value) =>
			_settings.ConfigService.AllowRemoteBackgroundSchedule = value;

		/// <summary>
		/// Choosing to show notifications stores false in AlwaysSkipNewVersion, and hiding them
		/// stores true.
		/// </summary>
		public void OnShowNewVersionNotificationSelected(bool value) =>
			_settings.VersionNotificationService.AlwaysSkipNewVersion = !value;
		#endregion

		#region Private members

		private bool IsUserProfileAvailable => _settings.UserInfoService.IsAvailable;
		#endregion
	}
}
