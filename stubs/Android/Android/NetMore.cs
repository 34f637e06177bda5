// Stand-in for android.net connectivity and wifi as the library calls them: a device with one network up, Wi-Fi with internet (a default-network callback hears it, posted through the main looper), wifi switched on and wifi locks that count acquisitions.
using System;
using Android.Runtime;

namespace Android.Net
{
	public enum NetCapability { Internet = 12, Validated = 16 }
	public enum TransportType { Cellular = 0, Wifi = 1, Ethernet = 3 }
	public enum ConnectivityType { Mobile = 0, Wifi = 1, MobileMms = 2, MobileSupl = 3, MobileDun = 4, MobileHipri = 5, Ethernet = 9 }

	[Register ("android/net/Network", DoNotGenerateAcw = true)]
	public sealed class Network : Java.Lang.Object
	{
	}

	[Register ("android/net/NetworkCapabilities", DoNotGenerateAcw = true)]
	public sealed class NetworkCapabilities : Java.Lang.Object
	{
		readonly NetCapability [] capabilities;
		readonly TransportType [] transports;
		internal NetworkCapabilities (NetCapability [] capabilities, TransportType [] transports) { this.capabilities = capabilities; this.transports = transports; }
		public bool HasCapability (NetCapability capability) => Array.IndexOf (capabilities, capability) >= 0;
		public bool HasTransport (TransportType transportType) => Array.IndexOf (transports, transportType) >= 0;
	}

	[Register ("android/net/NetworkInfo", DoNotGenerateAcw = true)]
	public sealed class NetworkInfo : Java.Lang.Object
	{
		public bool IsAvailable => false;
		public ConnectivityType Type => ConnectivityType.Mobile;
	}

	[Register ("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
	public sealed class ConnectivityManager : Java.Lang.Object
	{
		public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

		/// <summary>
		/// Null here, as if no network were up, even though the default-network callback reports
		/// Wi-Fi; the platform gives the active network's info.
		/// </summary>
		public NetworkInfo ActiveNetworkInfo => null;
		// The phone's one network, the default: Wi-Fi with internet, validated.
		static readonly Network wifi = new Network ();
		public NetworkCapabilities GetNetworkCapabilities (Network network) => network == wifi ? new NetworkCapabilities (new [] { NetCapability.Internet, NetCapability.Validated }, new [] { TransportType.Wifi }) : null;
		public void RegisterDefaultNetworkCallback (NetworkCallback networkCallback) => new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => {
			networkCallback.OnAvailable (wifi);
			networkCallback.OnCapabilitiesChanged (wifi, GetNetworkCapabilities (wifi));
		});
		public void UnregisterNetworkCallback (NetworkCallback networkCallback) { }

		[Register ("android/net/ConnectivityManager$NetworkCallback", DoNotGenerateAcw = true)]
		public class NetworkCallback : Java.Lang.Object
		{
			public virtual void OnAvailable (Network network) { }
			public virtual void OnCapabilitiesChanged (Network network, NetworkCapabilities networkCapabilities) { }
			public virtual void OnLost (Network network) { }
			public virtual void OnUnavailable () { }
		}
	}
}

namespace Android.Net.Wifi
{
	public enum WifiMode { Full = 1, ScanOnly = 2, FullHighPerf = 3 }

	[Register ("android/net/wifi/WifiManager", DoNotGenerateAcw = true)]
	public sealed class WifiManager : Java.Lang.Object
	{
		public WifiLock CreateWifiLock (WifiMode lockType, string tag) => new WifiLock ();
		public bool IsWifiEnabled => true;

		[Register ("android/net/wifi/WifiManager$WifiLock", DoNotGenerateAcw = true)]
		public sealed class WifiLock : Java.Lang.Object
		{
			public int HeldCount { get; private set; }
			public void Acquire () => HeldCount++;
			/// <summary>
			/// Releasing more often than acquiring drives the count below zero here, where
			/// Android's reference-counted WifiLock throws a RuntimeException when under-locked.
			/// </summary>
			public void Release () => HeldCount--;
		}
	}
}
