namespace SolteLio.Bluetooth
{
  /// <summary>
  /// Represents the connection state of Bluetooth peripheral.
  /// </summary>
  public enum BluetoothPeripheralState
  {
    /// <summary>
    /// The first member, so it is the default value when no state has been assigned.
    /// </summary>
    Disconnected,
    /// <summary>
    /// A disconnection has begun but has not yet finished.
    /// </summary>
    Disconnecting,
    /// <summary>
    /// The link to the peripheral is established.
    /// </summary>
    Connected,
    /// <summary>
    /// A connection has begun but has not yet finished.
    /// </summary>
    Connecting
  }
}
