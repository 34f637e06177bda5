/*
 * Keeps the client channel and realtime location updates switched on only while the app is in the
 * foreground. It holds the IDisposable that each Enable call returns and disposes it to switch
 * that feature off. EnableDisable runs once at construction and again on each change of foreground
 * state, foreground location permission or kiosk mode. Repeated runs are harmless because it
 * enables only when a handle is null and nulls each handle after disposing it.
 */
using SolteLio.Applications.Services;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Serialization;
using System;

namespace SolteLio.Applications.SafeZoneApp.Services
{
	[CancelAsync]
	public class SafeZoneAppForegroundBackgroundService : Service, ISafeZoneAppForegroundBackgroundService
	{
		readonly SafeZoneAppForegroundBackgroundServiceSettings _settings;

		IDisposable _enableClientSubscription;
		IDisposable _enableRealtimeLocationsSubscription;

		[Preserve]
		public SafeZoneAppForegroundBackgroundService
		(
			[NotNull]
			SafeZoneAppForegroundBackgroundServiceSettings settings
		)
		{
			_settings = settings.AsSealed();

			Subscribe
			(
				settings.DevicePermissionsService,
				x => nameof(IDevicePermissionsService.HasForegroundLocationPermission),
				EnableDisable
			);

			// EnableDisable never reads IsKioskMode itself, so this change only re-runs the same
			// checks unless an override of IsForeground depends on it.
			Subscribe
			(
				settings.ConfigService,
				x => nameof(ISafeZoneAppConfigService.IsKioskMode),
				EnableDisable
			);

			Subscribe
			(
				settings.ForegroundService,
				x => nameof(IForegroundService.IsForeground),
				EnableDisable
			);

			EnableDisable();
		}

		/// <summary>
		/// Being virtual, a subclass can replace this test, and EnableDisable uses it instead of
		/// reading the foreground service directly.
		/// </summary>
		protected virtual bool IsForeground => _settings.ForegroundService.IsForeground;

		protected void EnableDisable()
		{
			if (IsForeground)
			{
				if (_enableClientSubscription == null)
					_enableClientSubscription = _settings.ClientChannelService.Enable();

				if (_settings.DevicePermissionsService.HasForegroundLocationPermission)
				{
					if (_enableRealtimeLocationsSubscription == null)
						_enableRealtimeLocationsSubscription = _settings.LocationService.EnableRealtime();
				}
				else
				{
					// Losing location permission while in the foreground disposes only the
					// location handle, and the client channel stays enabled.
					_enableRealtimeLocationsSubscription?.Dispose();
					_enableRealtimeLocationsSubscription = null;
				}

			}
			else
			{
				// Going to the background releases both handles, so returning to the foreground
				// calls Enable and EnableRealtime afresh.
				_enableClientSubscription?.Dispose();
				_enableClientSubscription = null;

				_enableRealtimeLocationsSubscription?.Dispose();
				_enableRealtimeLocationsSubscription = null;
			}
		}
	}
}
