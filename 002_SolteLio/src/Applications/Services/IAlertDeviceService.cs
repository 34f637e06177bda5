/*
 * Service contract over alert devices. It offers the current Devices sequence, summary flags and
 * observable streams for devices added, connected and disconnected. It also has fall and high-G
 * event streams and a Discover method, next to the IsDiscovering flag.
 */
namespace SolteLio.Applications.Services {

    using SolteLio.Reactive.ComponentModel;
    using SolteLio.SafeZone.AlertDevices;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;
using System.Reactive;
    using System;
    using System.Collections.Generic;

    [CancelAsync]
    public interface IAlertDeviceService : IService, IObservablePropertyChanged {

        #region Public Properties 

        IObservable<ISafeZoneAlertDevice> DeviceAdded { get; }

        IObservable<ISafeZoneAlertDevice> DeviceConnected { get; }

        IObservable<ISafeZoneAlertDevice> DeviceDisconnected { get; }

        IEnumerable<ISafeZoneAlertDevice> Devices { get; }

        bool HasConnectedDevices { get; }

        bool HasEnabledDevices { get; }

        bool HasLowBatteryDevice { get; }

        bool IsDiscovering { get; }

        /// <summary>
        /// Returns one device rather than a collection. The contract does not say which device is
        /// chosen when several qualify or what is returned when none does.
        /// </summary>
        ISafeZoneAlertDevice ConnectedDeviceWithIncapacityDetection { get; }

        /// <summary>
        /// These streams carry Unit, so subscribers learn only that an event happened, not which
        /// device raised it.
        /// </summary>
        IObservable<Unit> FallDetected { get; }

        IObservable<Unit> HighGDetected { get; }

        #endregion

        #region Public Methods 

        void Discover();

        #endregion
    }

}
