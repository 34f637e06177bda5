// Stand-in for android.bluetooth and android.bluetooth.le as the code calls them: the adapter is on; its LE scanner hears the buttons announced to it (BluetoothAdapter.Announce: address, name, advertised services with their characteristics), a GATT connection to one of them connects, its service discovery finds those services, and it takes writes and notification requests of their characteristics (reads fail).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Java.Util;

namespace Android.Bluetooth
{
	public enum GattStatus { Success = 0, ReadNotPermitted = 2, WriteNotPermitted = 3, Failure = 257 }
	public enum ProfileState { Disconnected = 0, Connecting = 1, Connected = 2, Disconnecting = 3 }
	public enum ProfileType { Gatt = 7 }
	public enum State { Off = 10, TurningOn = 11, On = 12, TurningOff = 13 }
	public enum BluetoothTransports { Auto = 0, Bredr = 1, Le = 2 }
	public enum GattWriteType { NoResponse = 1, Default = 2, Signed = 4 }

	[Flags]
	public enum GattProperty { Broadcast = 1, Read = 2, WriteNoResponse = 4, Write = 8, Notify = 16, Indicate = 32 }

	public static class BluetoothStatusCodes
	{
		public const int Success = 0;
	}

	[Register ("android/bluetooth/BluetoothManager", DoNotGenerateAcw = true)]
	public sealed class BluetoothManager : Java.Lang.Object
	{
		public BluetoothAdapter Adapter { get; } = new BluetoothAdapter ();
		/// <summary>
		/// The profile argument is ignored. Only Connected or Disconnected is ever returned, read
		/// from the process-wide set of connected addresses.
		/// </summary>
		public ProfileState GetConnectionState (BluetoothDevice device, ProfileType profile) => BluetoothGatt.IsConnected (device.Address) ? ProfileState.Connected : ProfileState.Disconnected;
	}

	[Register ("android/bluetooth/BluetoothAdapter", DoNotGenerateAcw = true)]
	public sealed class BluetoothAdapter : Java.Lang.Object
	{
		public const string ActionStateChanged = "android.bluetooth.adapter.action.STATE_CHANGED";
		public const string ExtraState = "android.bluetooth.adapter.extra.STATE";

		// The buttons in range by address: their names and the service ids they advertise.
		static readonly Dictionary<string, (string Name, IDictionary<UUID, UUID []> Services)> buttons = new Dictionary<string, (string, IDictionary<UUID, UUID []>)> (StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Always on. On Android this follows the adapter's real state; nothing here ever turns it
		/// off.
		/// </summary>
		public bool IsEnabled => true;
		public LE.BluetoothLeScanner BluetoothLeScanner { get; } = new LE.BluetoothLeScanner ();
		/// <summary>
		/// Any string is taken as an address, where Android throws IllegalArgumentException for one
		/// that is not a valid hardware address.
		/// </summary>
		public BluetoothDevice GetRemoteDevice (string address) => new BluetoothDevice (address);

		// A button comes in range and advertises its services (each with its characteristics): the running scans hear it.
		public static void Announce (string address, string name, IDictionary<UUID, UUID []> services)
		{
			lock (buttons)
				buttons [address] = (name, services);
			LE.BluetoothLeScanner.Hear (address);
		}

		internal static (string Name, IDictionary<UUID, UUID []> Services)? Button (string address)
		{
			lock (buttons)
				return buttons.TryGetValue (address, out var button) ? button : null;
		}

		internal static string [] Addresses { get { lock (buttons) return buttons.Keys.ToArray (); } }
	}

	[Register ("android/bluetooth/BluetoothDevice", DoNotGenerateAcw = true)]
	public sealed class BluetoothDevice : Java.Lang.Object
	{
		internal BluetoothDevice (string address) { Address = address; }
		public string Address { get; }
		public string Name => BluetoothAdapter.Button (Address)?.Name;
		/// <summary>
		/// Android starts connecting as soon as ConnectGatt is called, but here this only builds
		/// the object and nothing connects until Connect is called. The context, autoConnect and
		/// transport are ignored.
		/// </summary>
		public BluetoothGatt ConnectGatt (Context context, bool autoConnect, BluetoothGattCallback callback, BluetoothTransports transport) => new BluetoothGatt (Address, callback);
	}

	// A link to a button in range: connect, disconnect, service discovery and writes answer on another thread through the callback, as the system's do; reads and the older write calls report that they could not be started.
	[Register ("android/bluetooth/BluetoothGatt", DoNotGenerateAcw = true)]
	public sealed class BluetoothGatt : Java.Lang.Object
	{
		static readonly HashSet<string> connected = new HashSet<string> (StringComparer.OrdinalIgnoreCase);
		readonly string address;
		readonly BluetoothGattCallback callback;

		internal BluetoothGatt (string address, BluetoothGattCallback callback) { this.address = address; this.callback = callback; }

		internal static bool IsConnected (string address) { lock (connected) return connected.Contains (address); }

		public IList<BluetoothGattService> Services { get; } = new List<BluetoothGattService> ();

		public bool Connect ()
		{
			if (BluetoothAdapter.Button (address) == null)
				return false;
			lock (connected)
				connected.Add (address);
			Task.Run (() => callback.OnConnectionStateChange (this, GattStatus.Success, ProfileState.Connected));
			return true;
		}

		public void Disconnect ()
		{
			bool was;
			lock (connected)
				was = connected.Remove (address);
			if (was)
				Task.Run (() => callback.OnConnectionStateChange (this, GattStatus.Success, ProfileState.Disconnected));
		}

		public void Close () { lock (connected) connected.Remove (address); }

		public bool DiscoverServices ()
		{
			var button = BluetoothAdapter.Button (address);
			if (button == null || !IsConnected (address))
				return false;
			Services.Clear ();
			// Each characteristic can be read, written and notify; its configuration descriptor turns notifications on.
			foreach (var service in button.Value.Services) {
				var gattService = new BluetoothGattService (service.Key);
				foreach (var uuid in service.Value) {
					// Every characteristic gets these same three properties whatever the button
					// advertised; on Android they come from the remote device.
					var characteristic = new BluetoothGattCharacteristic (uuid, GattProperty.Read | GattProperty.Write | GattProperty.Notify);
					characteristic.AddDescriptor (new BluetoothGattDescriptor (UUID.FromString ("00002902-0000-1000-8000-00805f9b34fb")));
					gattService.Characteristics.Add (characteristic);
				}
				Services.Add (gattService);
			}
			Task.Run (() => callback.OnServicesDiscovered (this, GattStatus.Success));
			return true;
		}
		/// <summary>
		/// Reads never start here and no OnCharacteristicRead or OnReadRemoteRssi callback follows,
		/// where Android would queue the request and answer through the callback.
		/// </summary>
		public bool ReadCharacteristic (BluetoothGattCharacteristic characteristic) => false;
		public bool ReadRemoteRssi () => false;
		public bool SetCharacteristicNotification (BluetoothGattCharacteristic characteristic, bool enable) => IsConnected (address) && characteristic.Properties.HasFlag (GattProperty.Notify);
		/// <summary>
		/// The older write calls always report failure here, even when connected, where Android
		/// starts the write.
		/// </summary>
		public bool WriteCharacteristic (BluetoothGattCharacteristic characteristic) => false;
		public bool WriteDescriptor (BluetoothGattDescriptor descriptor) => false;

		/// <summary>
		/// The writeType argument is ignored, and every write to a connected button succeeds.
		/// </summary>
		public int WriteCharacteristic (BluetoothGattCharacteristic characteristic, byte [] value, int writeType)
		{
			if (!IsConnected (address))
				return (int) GattStatus.Failure;
			characteristic.SetValue (value);
			Task.Run (() => callback.OnCharacteristicWrite (this, characteristic, GattStatus.Success));
			return BluetoothStatusCodes.Success;
		}

		public int WriteDescriptor (BluetoothGattDescriptor descriptor, byte [] value)
		{
			if (!IsConnected (address))
				return (int) GattStatus.Failure;
			descriptor.SetValue (value);
			Task.Run (() => callback.OnDescriptorWrite (this, descriptor, GattStatus.Success));
			return BluetoothStatusCodes.Success;
		}
	}

	[Register ("android/bluetooth/BluetoothGattService", DoNotGenerateAcw = true)]
	public class BluetoothGattService : Java.Lang.Object
	{
		public BluetoothGattService (UUID uuid) { Uuid = uuid; }
		public UUID Uuid { get; }
		public IList<BluetoothGattCharacteristic> Characteristics { get; } = new List<BluetoothGattCharacteristic> ();
	}

	[Register ("android/bluetooth/BluetoothGattCharacteristic", DoNotGenerateAcw = true)]
	public class BluetoothGattCharacteristic : Java.Lang.Object
	{
		readonly List<BluetoothGattDescriptor> descriptors = new List<BluetoothGattDescriptor> ();
		byte [] value;

		public BluetoothGattCharacteristic (UUID uuid, GattProperty properties) { Uuid = uuid; Properties = properties; }
		public UUID Uuid { get; }
		public GattProperty Properties { get; }
		public byte [] GetValue () => value;
		public bool SetValue (byte [] value) { this.value = value; return true; }
		public BluetoothGattDescriptor GetDescriptor (UUID uuid) => descriptors.Find (d => d.Uuid.Equals (uuid));
		public bool AddDescriptor (BluetoothGattDescriptor descriptor) { descriptors.Add (descriptor); return true; }
	}

	[Register ("android/bluetooth/BluetoothGattDescriptor", DoNotGenerateAcw = true)]
	public class BluetoothGattDescriptor : Java.Lang.Object
	{
		byte [] value;

		public BluetoothGattDescriptor (UUID uuid) { Uuid = uuid; }
		public static IList<byte> EnableNotificationValue { get; } = new byte [] { 1, 0 };
		public static IList<byte> DisableNotificationValue { get; } = new byte [] { 0, 0 };
		public UUID Uuid { get; }
		public bool SetValue (byte [] value) { this.value = value; return true; }
	}

	[Register ("android/bluetooth/BluetoothGattCallback", DoNotGenerateAcw = true)]
	public abstract class BluetoothGattCallback : Java.Lang.Object
	{
		public virtual void OnCharacteristicChanged (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic) { }
		public virtual void OnCharacteristicChanged (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, byte [] value) { }
		public virtual void OnCharacteristicRead (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status) { }
		public virtual void OnCharacteristicRead (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, byte [] value, GattStatus status) { }
		public virtual void OnCharacteristicWrite (BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status) { }
		public virtual void OnConnectionStateChange (BluetoothGatt gatt, GattStatus status, ProfileState newState) { }
		public virtual void OnDescriptorWrite (BluetoothGatt gatt, BluetoothGattDescriptor descriptor, GattStatus status) { }
		public virtual void OnReadRemoteRssi (BluetoothGatt gatt, int rssi, GattStatus status) { }
		public virtual void OnServicesDiscovered (BluetoothGatt gatt, GattStatus status) { }
	}
}

namespace Android.Bluetooth.LE
{
	public enum ScanFailure { AlreadyStarted = 1, ApplicationRegistrationFailed = 2, InternalError = 3, FeatureUnsupported = 4 }
	public enum ScanCallbackType { AllMatches = 1, FirstMatch = 2, MatchLost = 4 }

	[Register ("android/bluetooth/le/BluetoothLeScanner", DoNotGenerateAcw = true)]
	public sealed class BluetoothLeScanner : Java.Lang.Object
	{
		static readonly List<ScanCallback> scans = new List<ScanCallback> ();

		// A scan hears the buttons in range now and those announced while it runs, each on another thread.
		public void StartScan (ScanCallback callback)
		{
			// Starting the same callback twice adds it twice, and each button is then reported
			// twice; Android instead calls OnScanFailed with AlreadyStarted.
			lock (scans)
				scans.Add (callback);
			foreach (var address in BluetoothAdapter.Addresses)
				Report (callback, address);
		}

		public void StopScan (ScanCallback callback) { lock (scans) scans.Remove (callback); }

		internal static void Hear (string address)
		{
			ScanCallback [] running;
			lock (scans)
				running = scans.ToArray ();
			foreach (var callback in running)
				Report (callback, address);
		}

		// A button beside the phone: a strong signal.
		static void Report (ScanCallback callback, string address)
		{
			var services = BluetoothAdapter.Button (address)?.Services.Keys ?? new UUID [0];
			// Every result has the fixed signal strength -50 and the AllMatches callback type.
			System.Threading.Tasks.Task.Run (() => callback.OnScanResult (ScanCallbackType.AllMatches, new ScanResult {
				Device = new BluetoothDevice (address),
				Rssi = -50,
				ScanRecord = new ScanRecord { ServiceUuids = services.Select (x => new Android.OS.ParcelUuid (x)).ToList () },
			}));
		}
	}

	[Register ("android/bluetooth/le/ScanCallback", DoNotGenerateAcw = true)]
	public abstract class ScanCallback : Java.Lang.Object
	{
		public virtual void OnBatchScanResults (IList<ScanResult> results) { }
		public virtual void OnScanFailed (ScanFailure errorCode) { }
		public virtual void OnScanResult (ScanCallbackType callbackType, ScanResult result) { }
	}

	[Register ("android/bluetooth/le/ScanResult", DoNotGenerateAcw = true)]
	public sealed class ScanResult : Java.Lang.Object
	{
		public BluetoothDevice Device { get; set; }
		public int Rssi { get; set; }
		public ScanRecord ScanRecord { get; set; }
	}

	[Register ("android/bluetooth/le/ScanRecord", DoNotGenerateAcw = true)]
	public sealed class ScanRecord : Java.Lang.Object
	{
		public IList<Android.OS.ParcelUuid> ServiceUuids { get; set; }
	}
}

namespace Android.OS
{
	[Register ("android/os/ParcelUuid", DoNotGenerateAcw = true)]
	public sealed class ParcelUuid : Java.Lang.Object
	{
		public ParcelUuid (UUID uuid) { Uuid = uuid; }
		public UUID Uuid { get; }
	}
}

namespace Java.Util
{
	[Register ("java/util/UUID", DoNotGenerateAcw = true)]
	public sealed class UUID : Java.Lang.Object
	{
		readonly Guid value;
		UUID (Guid value) { this.value = value; }
		/// <summary>
		/// A malformed string throws .NET's FormatException here, where Java's UUID.fromString
		/// throws IllegalArgumentException.
		/// </summary>
		public static UUID FromString (string name) => new UUID (Guid.Parse (name));
		public override bool Equals (object obj) => obj is UUID other && other.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public override string ToString () => value.ToString ("D");
	}
}
