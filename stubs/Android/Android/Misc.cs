// Stand-in for android.util, android.net, android.locations, android.nfc and android.service.quicksettings as the code names them.
using System;
using Android.Runtime;

namespace Android.Util
{
	public interface IAttributeSet : IJavaObject
	{
	}
}

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract partial class Uri : Java.Lang.Object
	{
		protected Uri () { }
		protected Uri (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public static Uri Parse (string uriString) => new StringUri (uriString);

		sealed class StringUri : Uri
		{
			readonly string text;
			public StringUri (string text) { this.text = text; }
			public override string ToString () => text;
		}
	}
}

namespace Android.Locations
{
	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public partial class Location : Java.Lang.Object
	{
		public Location (string provider) { Provider = provider; }
		public Location (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public float Accuracy { get; set; }
		public long Time { get; set; }
	}
}

namespace Android.Nfc
{
	// Only named by a using line; nothing is called.
	public sealed class NfcAdapter : Java.Lang.Object
	{
	}
}

namespace Android.Service.QuickSettings
{
	// Only named by a using line; nothing is called.
	public class TileService : Java.Lang.Object
	{
	}
}
