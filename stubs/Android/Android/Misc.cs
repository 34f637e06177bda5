// Stand-in for android.util, android.net, android.locations (a device whose gps and network location providers are on and whose geocoder finds nothing), android.nfc and android.service.quicksettings as the code names them.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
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

		/// <summary>
		/// Parse only keeps the text for ToString, with no scheme, path or query parsed as on
		/// Android.
		/// </summary>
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

	[Register ("android/location/LocationManager", DoNotGenerateAcw = true)]
	public sealed class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";

		public bool IsProviderEnabled (string provider) => provider == GpsProvider || provider == NetworkProvider;
	}

	[Register ("android/location/Address", DoNotGenerateAcw = true)]
	public sealed class Address : Java.Lang.Object
	{
		readonly List<string> lines = new List<string> ();
		public bool HasLatitude { get; set; }
		public bool HasLongitude { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public int MaxAddressLineIndex => lines.Count - 1;
		/// <summary>
		/// An index past the last line throws ArgumentOutOfRangeException here, and since nothing
		/// ever adds lines, every index does; Android's getAddressLine gives null for a line that
		/// is not there.
		/// </summary>
		public string GetAddressLine (int index) => lines [index];
		public string AdminArea { get; set; }
		public string SubAdminArea { get; set; }
		public string CountryCode { get; set; }
		public string CountryName { get; set; }
		public string Locality { get; set; }
		public string SubLocality { get; set; }
		public string PostalCode { get; set; }
		public string Thoroughfare { get; set; }
		public string SubThoroughfare { get; set; }
	}

	[Register ("android/location/Geocoder", DoNotGenerateAcw = true)]
	public sealed class Geocoder : Java.Lang.Object
	{
		public Geocoder (Android.Content.Context context) { }
		public Task<IList<Address>> GetFromLocationNameAsync (string locationName, int maxResults) => Task.FromResult<IList<Address>> (new List<Address> ());
		public Task<IList<Address>> GetFromLocationAsync (double latitude, double longitude, int maxResults) => Task.FromResult<IList<Address>> (new List<Address> ());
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
	// A Quick Settings tile: the system shows what was last set once UpdateTile is called.
	public class TileService : Android.App.Service
	{
		// Null until the system binds the tile.
		public Tile QsTile { get; protected set; }
		public virtual void OnClick () { }
		public virtual void OnStartListening () { }
		public virtual void OnStopListening () { }
		/// <summary>
		/// Gives null here, where the platform's TileService returns its own binder to the system.
		/// </summary>
		public override Android.OS.IBinder OnBind (Android.Content.Intent intent) => null;
	}

	public enum TileState
	{
		Unavailable = 0,
		Inactive = 1,
		Active = 2,
	}

	public sealed class Tile : Java.Lang.Object
	{
		public string Label { get; set; }
		public TileState State { get; set; }
		public Android.Graphics.Drawables.Icon Icon { get; set; }
		/// <summary>
		/// Does nothing here: Label, State and Icon stay only on this object.
		/// </summary>
		public void UpdateTile () { }
	}
}

namespace Android.Graphics.Drawables
{
	// An icon that names a drawable resource of a package.
	public sealed class Icon : Java.Lang.Object
	{
		Icon (string resPackage, int resId) { ResPackage = resPackage; ResId = resId; }
		public string ResPackage { get; }
		public int ResId { get; }
		/// <summary>
		/// A null context gives a null ResPackage here, where Android's createWithResource throws
		/// on a null context.
		/// </summary>
		public static Icon CreateWithResource (Android.Content.Context context, int resId) => new Icon (context?.PackageName, resId);
	}
}
