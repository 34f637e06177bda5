// Stand-in for more of android.os as the library calls it: Build describes a plain recent device, wake locks count acquisitions, the clock is the process's monotonic clock; power saving and idle modes are off.
using System;
using System.Diagnostics;
using Android.Runtime;

namespace Android.OS
{
	public enum BuildVersionCodes { O = 26, P = 28, Q = 29, R = 30, S = 31, Tiramisu = 33, UpsideDownCake = 34 }

	[Flags]
	public enum WakeLockFlags { Partial = 1, ScreenDim = 6, OnAfterRelease = 0x20000000 }

	public static class Build
	{
		public static string Brand => "generic";
		public static string Manufacturer => "generic";
		public static string Model => "stand-in";

		public static class VERSION
		{
			public static BuildVersionCodes SdkInt => BuildVersionCodes.UpsideDownCake;
			public static string Release => "14";
		}
	}

	[Register ("android/os/PowerManager", DoNotGenerateAcw = true)]
	public sealed class PowerManager : Java.Lang.Object
	{
		public WakeLock NewWakeLock (WakeLockFlags levelAndFlags, string tag) => new WakeLock ();

		public bool IsIgnoringBatteryOptimizations (string packageName) => false;
		public bool IsDeviceIdleMode => false;
		public bool IsPowerSaveMode => false;

		public const string ActionDeviceIdleModeChanged = "android.os.action.DEVICE_IDLE_MODE_CHANGED";
		public const string ActionPowerSaveModeChanged = "android.os.action.POWER_SAVE_MODE_CHANGED";

		[Register ("android/os/PowerManager$WakeLock", DoNotGenerateAcw = true)]
		public sealed class WakeLock : Java.Lang.Object
		{
			public int HeldCount { get; private set; }
			public bool IsHeld => HeldCount > 0;
			public void Acquire () => HeldCount++;
			public void Release () => HeldCount--;
		}
	}

	public static class SystemClock
	{
		public static long ElapsedRealtime () => Stopwatch.GetTimestamp () * 1000 / Stopwatch.Frequency;
		public static long ElapsedRealtimeNanos () => (long) (Stopwatch.GetTimestamp () * (1e9 / Stopwatch.Frequency));
		// No deep sleep here: time since boot is the same as uptime.
		public static long UptimeMillis () => ElapsedRealtime ();
	}
}

namespace Android.OS
{
	// The extras of the battery-changed broadcast.
	public static class BatteryManager
	{
		public const string ExtraLevel = "level";
		public const string ExtraScale = "scale";
		public const string ExtraPlugged = "plugged";
	}
}
