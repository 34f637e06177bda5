// Stand-in for android.hardware sensors, android.telephony, android.telecom, android.provider and the manifest's permission names as the library calls them: a GSM phone with no sensors and no SIM.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Hardware
{
	public enum SensorType { Accelerometer = 1 }
	public enum SensorStatus { Unreliable = 0, AccuracyLow = 1, AccuracyMedium = 2, AccuracyHigh = 3 }

	[Register ("android/hardware/Sensor", DoNotGenerateAcw = true)]
	public sealed class Sensor : Java.Lang.Object
	{
	}

	[Register ("android/hardware/SensorEvent", DoNotGenerateAcw = true)]
	public class SensorEvent : Java.Lang.Object
	{
		public IList<float> Values { get; set; }
		public long Timestamp { get; set; }
	}

	public interface ISensorEventListener : IJavaObject
	{
		void OnAccuracyChanged (Sensor sensor, SensorStatus accuracy);
		void OnSensorChanged (SensorEvent e);
	}

	[Register ("android/hardware/SensorManager", DoNotGenerateAcw = true)]
	public sealed class SensorManager : Java.Lang.Object
	{
		public static SensorManager FromContext (Context context) => new SensorManager ();
		/// <summary>
		/// Always null in this stub, as on a device with no such sensor; Android gives the default
		/// sensor of that type where the device has one.
		/// </summary>
		public Sensor GetDefaultSensor (SensorType type) => null;
		public void UnregisterListener (ISensorEventListener listener) { }
	}
}

namespace Android.Telephony
{
	public enum PhoneType { None = 0, Gsm = 1, Cdma = 2, Sip = 3 }

	[Register ("android/telephony/TelephonyManager", DoNotGenerateAcw = true)]
	public sealed class TelephonyManager : Java.Lang.Object
	{
		public const string ExtraState = "state";

		/// <summary>
		/// Fixed at Gsm here; Android reports the phone's own radio type.
		/// </summary>
		public PhoneType PhoneType => PhoneType.Gsm;
		public string NetworkOperatorName => "";
		public string NetworkCountryIso => "";
		public string NetworkOperator => "";
		public string SimOperatorName => "";
		public string SimCountryIso => "";
		public string SimOperator => "";
	}
}

namespace Android.Telecom
{
	[Register ("android/telecom/TelecomManager", DoNotGenerateAcw = true)]
	public sealed class TelecomManager : Java.Lang.Object
	{
		/// <summary>
		/// Always false here; Android reports whether a call is in progress and needs the
		/// read-phone-state permission to answer.
		/// </summary>
		public bool IsInCall => false;
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
		public const string ActionIgnoreBatteryOptimizationSettings = "android.settings.IGNORE_BATTERY_OPTIMIZATION_SETTINGS";

		public static class Secure
		{
			public const string AndroidId = "android_id";

			// No secure settings are set on this device.
			public static string GetString (ContentResolver resolver, string name) => null;
		}
	}

	public static class MediaStore
	{
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
		public const string ExtraOutput = "output";

		public static class MediaColumns
		{
			public const string Data = "_data";
		}

		public static class Images
		{
			public static class ImageColumns
			{
				public const string Id = "_id";
				public const string Data = "_data";
				public const string Orientation = "orientation";
			}

			public static class Media
			{
				// No image store: a picture stands only where a file backs the URI.
				public static Android.Graphics.Bitmap GetBitmap (Android.Content.ContentResolver cr, Android.Net.Uri url) => url?.Path is string path ? Android.Graphics.BitmapFactory.DecodeFile (path) : null;
				public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse ("content://media/external/images/media");
			}
		}
	}
}

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string AccessBackgroundLocation = "android.permission.ACCESS_BACKGROUND_LOCATION";
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string ActivityRecognition = "android.permission.ACTIVITY_RECOGNITION";
			public const string Bluetooth = "android.permission.BLUETOOTH";
			public const string BluetoothAdmin = "android.permission.BLUETOOTH_ADMIN";
			public const string BluetoothConnect = "android.permission.BLUETOOTH_CONNECT";
			public const string BluetoothScan = "android.permission.BLUETOOTH_SCAN";
			public const string CallPhone = "android.permission.CALL_PHONE";
			public const string Camera = "android.permission.CAMERA";
			public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
		}
	}
}
