/*
 * Exposes battery and power state as nullable properties, each written through the base Set
 * helper, where null means not known. The constructor reads the power modes once and then
 * registers three broadcast receivers. Their registrations are added to Disposable, so they end
 * with the service. Battery values come only from the battery-changed broadcast, and the mode
 * values are reread from the power manager on either mode broadcast.
 */
using Android.Content;
using Android.OS;
using SolteLio.Content;
using SolteLio.UI;
using Application = Android.App.Application;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Battery level and charger from the battery-changed broadcast (unknown until the first one),
	/// power saving and idle modes from the power manager, read again on their broadcasts.
	/// </summary>
	public class AndroidPowerService : Service, IPowerService
	{
		private readonly PowerManager _powerManager;
		private double? _batteryPercent;
		private bool? _isPluggedIn;
		private bool? _isPowerSavingMode;
		private bool? _isIdleMode;

		[Preserve]
		public AndroidPowerService()
		{
			var context = Application.Context;
			// Can be null, and ReadModes then leaves both mode properties null.
			_powerManager = (PowerManager)context.GetSystemService(Context.PowerService);
			// Read before the receivers are registered, so the modes are known without waiting for
			// a broadcast.
			ReadModes();

			Disposable.Add(context.RegisterReceiver(Intent.ActionBatteryChanged, (_, intent) => OnBatteryChanged(intent)));
			Disposable.Add(context.RegisterReceiver(PowerManager.ActionPowerSaveModeChanged, (_, _) => ReadModes()));
			Disposable.Add(context.RegisterReceiver(PowerManager.ActionDeviceIdleModeChanged, (_, _) => ReadModes()));
		}

		public double? BatteryPercent
		{
			get => _batteryPercent;
			private set => Set(ref _batteryPercent, value);
		}

		public bool? IsPluggedIn
		{
			get => _isPluggedIn;
			private set => Set(ref _isPluggedIn, value);
		}

		public bool? IsPowerSavingMode
		{
			get => _isPowerSavingMode;
			private set => Set(ref _isPowerSavingMode, value);
		}

		public bool? IsIdleMode
		{
			get => _isIdleMode;
			private set => Set(ref _isIdleMode, value);
		}

		private void OnBatteryChanged(Intent intent)
		{
			var level = intent.GetIntExtra(BatteryManager.ExtraLevel, -1);
			var scale = intent.GetIntExtra(BatteryManager.ExtraScale, -1);
			// For example, level 45 and scale 50 give 90.0. A missing extra (-1) or a scale of 0
			// gives null, so there is no division by zero.
			BatteryPercent = level >= 0 && scale > 0 ? 100.0 * level / scale : null;
			// A missing plugged extra defaults to 0, which reads as false. Any non-zero plug type
			// counts as plugged in.
			IsPluggedIn = intent.GetIntExtra(BatteryManager.ExtraPlugged, 0) != 0;
		}

		private void ReadModes()
		{
			IsPowerSavingMode = _powerManager?.IsPowerSaveMode;
			IsIdleMode = _powerManager?.IsDeviceIdleMode;
		}
	}
}
