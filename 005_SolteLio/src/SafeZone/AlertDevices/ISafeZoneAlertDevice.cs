/*
 * Contract for an alert device that the app connects to and disconnects from, raises and cancels
 * alerts on, renames, and reads battery, proximity and state from. Commands are tasks taking
 * AsyncOptions. Outcomes arrive as Unit observables, where alerts have separate "requested" and
 * completed streams, and as properties alongside the inherited PropertyChanged stream. Fall and
 * high-g detection form a separate group with feature lists, toggles and a combined mode setter.
 * The device is IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;

namespace SolteLio.SafeZone.AlertDevices
{
    [HasInheritedAttribute]
    public interface ISafeZoneAlertDevice : IObservablePropertyChanged, IDisposable
    {
        Task ActivateAlertAsync(AsyncOptions asyncOptions);

        IObservable<Unit> AlertActivated { get; }

        /// <summary>
        /// A request and its completion are separate streams. Activation (AlertActivationRequested)
        /// and cancellation (AlertCancellationRequested) each fire apart from AlertActivated and
        /// AlertCanceled.
        /// </summary>
        IObservable<Unit> AlertActivationRequested { get; }

        IObservable<Unit> AlertCanceled { get; }

        IObservable<Unit> AlertCancellationRequested { get; }

        SafeZoneAlertDeviceBatteryGrade BatteryGrade { get; }

        /// <summary>
        /// Nullable, so a device may report no numeric level. BatteryGrade and
        /// IsBatteryLevelAccurate cover the coarse reading and how far the number can be relied on.
        /// </summary>
        int? BatteryLevel { get; }

        Task CancelAlertAsync(AsyncOptions asyncOptions);

        Task ConnectAsync(AsyncOptions asyncOptions);

        IObservable<Unit> Connected { get; }

        Task DisconnectAsync(AsyncOptions asyncOptions);

        IObservable<Unit> Disconnected { get; }

        bool IsAlertActive { get; }

        bool IsBatteryLevelAccurate { get; }

        bool IsEnabled { get; }

        string Id { get; }

        string RawId { get; }

        string Name { get; }

        string Model { get; }

        string Manufacturer { get; }

        SafeZoneAlertDeviceProximity Proximity { get; }

        Task RefreshProximityAsync(AsyncOptions asyncOptions);

        Task RenameAsync(string name, AsyncOptions asyncOptions);

        SafeZoneAlertDeviceState State { get; }

        bool SupportsRenaming { get; }

        string Type { get; }

        #region Incapacity Detection

        IObservable<Unit> FallDetected { get; }

        /// <summary>
        /// Features costly for the battery are listed apart from IncapacityDetectionFeatures, so
        /// callers can weigh them before enabling.
        /// </summary>
        IEnumerable<SafeZoneIncapacityDetectionDeviceFeature> HighBatteryCostIncapacityDetectionFeatures { get; }

        IObservable<Unit> HighGDetected { get; }

        IEnumerable<SafeZoneIncapacityDetectionDeviceFeature> IncapacityDetectionFeatures { get; }

        bool IsFallDetectionEnabled { get; }

        bool IsHighGDetectionEnabled { get; }

        Task SetFallDetectionAsync(bool enabled, AsyncOptions asyncOptions);

        Task SetHighGDetectionAsync(bool enabled, AsyncOptions asyncOptions);

        /// <summary>
        /// Sets both detections in one call using the mode flags. For example, HighG 1 | Fall 2 = 3
        /// (FallAndHighGDetectionEnabled) enables both, while 0 disables both.
        /// </summary>
        Task SetIncapacityDetectionModeAsync(SafeZoneIncapacityDetectionMode mode, AsyncOptions asyncOptions);

        #endregion
    }
}
