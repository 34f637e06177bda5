namespace SolteLio.Applications.SafeZoneApp.Screens.AlertDevices
{
    /// <summary>
    /// The icon of an alert device row: not connected, connecting or connected.
    /// </summary>
    public enum AlertDeviceIconState
    {
        Disconnected,
        Connecting,
        Connected
    }
}
