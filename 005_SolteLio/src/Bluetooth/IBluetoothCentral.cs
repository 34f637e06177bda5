using SolteLio.Annotations;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolteLio.Bluetooth
{
  /// <summary>
  /// A Bluetooth central or controller manages the discovery and connection of Bluetooth peripherals.
  /// </summary>
  public interface IBluetoothCentral: IObservablePropertyChanged
  {
    /// <summary>
    /// Gets a value indicating if the Bluetooth central is enabled and can communicate with peripherals.
    /// </summary>
    bool IsEnabled { get; }

    /// <summary>
    /// Provides a mechanism for observing the connection of a peripheral.
    /// </summary>
    IObservable<IBluetoothPeripheral> PeripheralConnected { get; }
    
    /// <summary>
    /// Provides a mechanism for observing the disconnection of a peripheral.
    /// </summary>
    IObservable<IBluetoothPeripheral> PeripheralDisconnected { get; }

    /// <summary>
    /// Searches for peripherals with the specified service identifiers.
    /// </summary>
    /// <param name="serviceIds">The services identifiers.</param>
    /// <param name="scanPeriod">The period to scan for peripherals.</param>
    /// <param name="asyncOptions">The asynchronous options.</param>
    /// <returns>Returns of task of a list of <see cref="IBluetoothPeripheral"/> peripherals.</returns>
    Task<IEnumerable<IBluetoothPeripheral>> DiscoverAsync([NotEmpty] IEnumerable<Guid> serviceIds, [GreaterThanTimeSpanZero] TimeSpan scanPeriod, AsyncOptions<IBluetoothPeripheral> asyncOptions);

    /// <summary>
    /// Retrieves any known peripheral matching the given peripheral ids.
    /// </summary>
    /// <param name="peripheralIds">The peripheral ids.</param>
    /// <param name="asyncOptions">The asynchronous options.</param>
    /// <returns>Returns a task of a list of <see cref="IBluetoothPeripheral"/> peripherals.</returns>
    Task<IEnumerable<IBluetoothPeripheral>> RetrieveAsync([NotEmpty] IEnumerable<string> peripheralIds, AsyncOptions<IBluetoothPeripheral> asyncOptions);
  }
}
