// Stand-in for android.bluetooth and android.bluetooth.le as the code calls them: a device without a Bluetooth radio (the adapter is off, scans find nothing, GATT calls fail).
using System;
using System.Collections.Generic;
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
		public ProfileState GetConnectionState (BluetoothDevice device, ProfileType profile) => ProfileState.Disconnected;
	}

	[Register ("android/bluetooth/BluetoothAdapter", DoNotGenerateAcw = true)]
	public sealed class BluetoothAdapter : Java.Lang.Object
	{
		public const string ActionStateChanged = "android.bluetooth.adapter.action.STATE_CHANGED";
		public const string ExtraState = "android.bluetooth.adapter.extra.STATE";

		public bool IsEnabled => false;
		public LE.BluetoothLeScanner BluetoothLeScanner { get; } = new LE.BluetoothLeScanner ();
		public BluetoothDevice GetRemoteDevice (string address) => new BluetoothDevice (address);
	}

	[Register ("android/bluetooth/BluetoothDevice", DoNotGenerateAcw = true)]
	public sealed class BluetoothDevice : Java.Lang.Object
	{
		internal BluetoothDevice (string address) { Address = address; }
		public string Address { get; }
		public string Name => null;
		public BluetoothGatt ConnectGatt (Context context, bool autoConnect, BluetoothGattCallback callback, BluetoothTransports transport) => new BluetoothGatt ();
	}

	// No peer answers: each request reports that it could not be started.
	[Register ("android/bluetooth/BluetoothGatt", DoNotGenerateAcw = true)]
	public sealed class BluetoothGatt : Java.Lang.Object
	{
		public IList<BluetoothGattService> Services { get; } = new List<BluetoothGattService> ();
		public bool Connect () => false;
		public void Disconnect () { }
		public void Close () { }
		public bool DiscoverServices () => false;
		public bool ReadCharacteristic (BluetoothGattCharacteristic characteristic) => false;
		public bool ReadRemoteRssi () => false;
		public bool SetCharacteristicNotification (BluetoothGattCharacteristic characteristic, bool enable) => false;
		public bool WriteCharacteristic (BluetoothGattCharacteristic characteristic) => false;
		public int WriteCharacteristic (BluetoothGattCharacteristic characteristic, byte [] value, int writeType) => (int) GattStatus.Failure;
		public bool WriteDescriptor (BluetoothGattDescriptor descriptor) => false;
		public int WriteDescriptor (BluetoothGattDescriptor descriptor, byte [] value) => (int) GattStatus.Failure;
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
		public void StartScan (ScanCallback callback) { }
		public void StopScan (ScanCallback callback) { }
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
		public static UUID FromString (string name) => new UUID (Guid.Parse (name));
		public override bool Equals (object obj) => obj is UUID other && other.value == value;
		public override int GetHashCode () => value.GetHashCode ();
		public override string ToString () => value.ToString ("D");
	}
}
