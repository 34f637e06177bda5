namespace SolteLio.Tests.Bluetooth
{
	using System;
	using Android.Bluetooth;
	using Java.Util;
	using SolteLio.Bluetooth;
	using Xunit;

	public class AndroidBluetoothCharacteristicTests
	{
		[Fact]
		public void CapabilitiesComeFromTheGattPropertiesAndAValueReachesTheGattCharacteristic()
		{
			var id = Guid.Parse("00002a06-0000-1000-8000-00805f9b34fb");
			var gatt = new BluetoothGattCharacteristic(UUID.FromString(id.ToString()), GattProperty.WriteNoResponse);
			var characteristic = new AndroidBluetoothCharacteristic(gatt);

			// An unacknowledged write counts as writable; nothing else is offered.
			Assert.True(characteristic.CanWrite);
			Assert.False(characteristic.CanRead);
			Assert.False(characteristic.CanNotify);
			Assert.Equal(id, characteristic.Id);
			Assert.Null(characteristic.Value);

			var written = characteristic.WithValue(new Bytes(new byte[] { 2 }));

			Assert.Equal(new byte[] { 2 }, gatt.GetValue());
			Assert.Equal(new Bytes(new byte[] { 2 }), written.Value);
		}
	}
}
