namespace SolteLio.SafeZone.AlertDevices.Bluetooth.VBttn
{
    /// <summary>
    /// Codes of the detection notification characteristic as the device reports them; the values
    /// are those of <see cref="VBttnBluetooth.Characteristics.DetectionNotification"/>.
    /// </summary>
    public enum VBttnBluetoothSafeZoneAlertDeviceDetectionNotification : byte
    {
        ShakeActivation = VBttnBluetooth.Characteristics.DetectionNotification.ButtonPressDetected,
        HardShakeActivation = VBttnBluetooth.Characteristics.DetectionNotification.ButtonAlertDetected,
        FallDetected = VBttnBluetooth.Characteristics.DetectionNotification.FallEventDetected,
        HighGDetected = VBttnBluetooth.Characteristics.DetectionNotification.HighGEventDetected
    }
}
