/*
 * The Android side of the NAO indoor location manager. The base service asks for a manager for a
 * key and then for a geo-location provider over that manager, and these overrides supply the
 * Android types. The manager is built on the application context with the settings' activity type,
 * and the provider casts the manager back to the Android type, so both factories must stay in
 * step.
 */
using System;
using SolteLio.Galraria.Nao;

using Android.App;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// The indoor location manager's dependencies plus the Android component type the NAO SDK is
	/// handed as its Java class.
	/// </summary>
	public class AndroidNaoLocationManagerServiceSettings : NaoLocationManagerServiceSettings
	{
		/// <summary>
		/// [Preserve] keeps this constructor when the linker trims the app. Only activityType is
		/// kept here, and the other three services go to the base settings.
		/// </summary>
		[Preserve]
		public AndroidNaoLocationManagerServiceSettings(
			[NotNull] Type activityType,
			[NotNull] IBluetoothService bluetoothService,
			[NotNull] ISafeZoneService safeZoneService,
			[NotNull] IDevicePermissionsService devicePermissionsService)
			: base(bluetoothService, safeZoneService, devicePermissionsService)
		{
			ActivityType = activityType;
		}

		/// <summary>
		/// Passed unchanged to each AndroidNaoLocationManager the service creates.
		/// </summary>
		public Type ActivityType { get; }
	}

	public class AndroidNaoLocationManagerService : NaoLocationManagerService
	{
		private readonly AndroidNaoLocationManagerServiceSettings _settings;

		[Preserve]
		public AndroidNaoLocationManagerService(
			[NotNull] AndroidNaoLocationManagerServiceSettings settings)
			: base(settings)
		{
			_settings = settings;
		}

		protected override NaoGeoLocationProvider CreateNaoGeoLocationProvider(INaoLocationManager manager)
		{
			// CreateNaoLocationManager below only makes AndroidNaoLocationManager instances.
			return new AndroidNaoGeoLocationProvider((AndroidNaoLocationManager)manager);
		}

		protected override INaoLocationManager CreateNaoLocationManager(string key)
		{
			// Each call builds a new manager, and the key is passed through as given.
			return new AndroidNaoLocationManager(key, Application.Context, _settings.ActivityType);
		}
	}
}
