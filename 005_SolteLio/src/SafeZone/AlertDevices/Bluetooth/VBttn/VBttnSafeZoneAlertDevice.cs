using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Bluetooth;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp;

namespace SolteLio.SafeZone.AlertDevices.Bluetooth.VBttn
{
  /// <summary>
  /// Represents a speaker / light alert device and is capable of managing the device.
  /// </summary>
  public class VBttnSafeZoneAlertDevice : BluetoothSafeZoneAlertDevice
  {
    /// <summary>
    /// Gets identifier of type of devices produced by VSN.
    /// </summary>
    public const String DeviceType = "V.BTTN";

    /// <summary>
    /// Number of consecutive button presses required to activate a panic alert.
    /// </summary>
    const Int32 PanicButtonPressCount = 3;

    /// <summary>
    /// Amount of time for the <see cref="PanicButtonPressCount"/> button presses to occur.
    /// </summary>
    /// <remarks>Any new button pressed will reset the count to zero. </remarks>
    static readonly TimeSpan PanicButtonPressExpiry = TimeSpan.FromSeconds(2);

    /// <summary>
    /// Detection modes recognized by V.BTTN device (with bit fields describing each mode).
    /// </summary>
    enum DetectionMode
    {
      /// <summary>
      /// The values are single bits, so modes can be combined with bitwise OR into one
      /// configuration byte.
      /// </summary>
      Default = 0x00,
      Shake = 0x01,
      HardShake = 0x02,
      FallDetection = 0x04,
      HighGDetection = 0x08
    }

    /// <summary>
    /// Default configuration value.
    /// </summary>
    const Byte DefaultConfiguration = (Byte)(DetectionMode.Shake | DetectionMode.HardShake);

    #region Comamnds

    /// <summary>
    /// Sets or clears specified flag in a given byte value.
    /// </summary>
    /// <param name="value">A value in which to change bit state.</param>
    /// <param name="flag">A bit field to change.</param>
    /// <param name="enable">Controls whether to set or clear that flag.</param>
    static void ChangeFlag(ref Byte value, Byte flag, Boolean enable)
    {
      if (enable)
      {
        value |= flag;
      }
      else
      {
        // Exclusive-or is applied only when the bit is set, so clearing a bit that is already
        // clear leaves the value unchanged.
        if ((value & flag) != 0)
          value ^= flag;
      }
    }

    /// <summary>
    /// Sets <see cref="DetectionMode"/> flags in the <paramref name="configuration"/> based on desired device detection mode.
    /// </summary>
    /// <param name="mode">Desired incapacity detection mode.</param>
    /// <param name="configuration">Current configuration.</param>
    static void SetIncapacityDetectionMode(SafeZoneIncapacityDetectionMode mode, ref Byte configuration)
    {
      // Both flags start false, so every mode first clears both detection bits. Fall and high-G
      // detection are therefore never enabled together through this method. A mode not listed in
      // the switch behaves like Disabled.
      var enableFallDetection = false;
      var enableHighGDetection = false;
      switch (mode)
      {
        case SafeZoneIncapacityDetectionMode.FallDetectionEnabled:
          enableFallDetection = true;
          break;
        case SafeZoneIncapacityDetectionMode.HighGDetectionEnabled:
          enableHighGDetection = true;
          break;
        case SafeZoneIncapacityDetectionMode.Disabled:
          break;
      }

      // Only the FallDetection and HighGDetection bits change. The Shake and HardShake bits keep
      // their current state.
      ChangeFlag(ref configuration, (Byte)DetectionMode.FallDetection, enableFallDetection);
      ChangeFlag(ref configuration, (Byte)DetectionMode.HighGDetection, enableHighGDetection);
    }

    #endregion

    readonly SemaphoreSlim _acknowledgementSemaphore;
    readonly InterlockedFlag _discovered;

    IBluetoothCharacteristic _acknowledgementCharacteristic;
    IBluetoothCharacteristic _alertLevelCharacteristic;
    IBluetoothCharacteristic _configurationCharacteristic;
    IBluetoothService _immediateAlertService;
    TimePoint _lastButtonPress;
    IBluetoothCharacteristic _notificationsCharacteristic;
    Int32 _panicButtonPressCount;
    IBluetoothCharacteristic _urgentAlertCharacteristic;
    IBluetoothCharacteristic _verificationCharacteristic;
    IBluetoothService _vsnService;

    Boolean _isFallDetectionEnabled;
    Boolean _isHighGDetectionEnabled;
    Byte _configuration;

    /// <summary>
    /// Initializes new instance of the <see cref="VBttnSafeZoneAlertDevice"/> class.
    /// </summary>
    /// <param name="settings">Device settings.</param>
    public VBttnSafeZoneAlertDevice([NotNull] BluetoothSafeZoneAlertDeviceSettings settings)
      : base(settings)
    {
      _acknowledgementSemaphore = new SemaphoreSlim(1, 1);
      _discovered = new InterlockedFlag();
      _lastButtonPress = TimePoint.MinValue;
      // The default has to be in place before the initial mode is applied, because
      // SetIncapacityDetectionMode changes only the detection bits of the value it is given.
      _configuration = DefaultConfiguration;

      // Both detection features are listed as supported and also as having a high battery cost.
      IncapacityDetectionFeatures = new[] { SafeZoneIncapacityDetectionDeviceFeature.FallDetection, SafeZoneIncapacityDetectionDeviceFeature.HighGDetection };
      HighBatteryCostIncapacityDetectionFeatures = new[] { SafeZoneIncapacityDetectionDeviceFeature.FallDetection, SafeZoneIncapacityDetectionDeviceFeature.HighGDetection };

      SetIncapacityDetectionMode(settings.InitialIncapacityDetectionMode, ref _configuration);
    }

    /// <summary>
    /// Gets device battery level.
    /// </summary>
    public override SafeZoneAlertDeviceBatteryGrade BatteryGrade
    {
      get
      {
        // The grades are checked from highest to lowest, so the first matching threshold wins. Any
        // negative level falls through to Unknown.
        if (BatteryLevel >= 30)
          return SafeZoneAlertDeviceBatteryGrade.High;

        if (BatteryLevel >= 10)
          return SafeZoneAlertDeviceBatteryGrade.Medium;

        if (BatteryLevel >= 1)
          return SafeZoneAlertDeviceBatteryGrade.Low;

        if (BatteryLevel >= 0)
          return SafeZoneAlertDeviceBatteryGrade.Empty;

        return SafeZoneAlertDeviceBatteryGrade.Unknown;
      }
    }

    /// <summary>
    /// Gets a value that indicates whether battery levels queried form this device are accurate.
    /// </summary>
    /// <remarks>V.BTTN does not send level unless battery level drops below a specified threshold.</remarks>
    public override Boolean IsBatteryLevelAccurate => false;

    /// <summary>
    /// Gets device type identifier.
    /// </summary>
    public override String Type => DeviceType;

    /// <summary>
    /// Gets details about device model within the <see cref="Type"/> of the device.
    /// </summary>
    public override String Model => "V.ALRT";

    /// <summary>
    /// Gets device manufacturer.
    /// </summary>
    public override String Manufacturer => "VSN MOBIL";

    /// <summary>
    /// Gets incapacity detection features supported by the device.
    /// </summary>
    public override IEnumerable<SafeZoneIncapacityDetectionDeviceFeature> IncapacityDetectionFeatures { get; }

    /// <summary>
    /// Gets incapacity detection features that are supported by the device but have high battery cost.
    /// </summary>
    public override IEnumerable<SafeZoneIncapacityDetectionDeviceFeature> HighBatteryCostIncapacityDetectionFeatures { get; }

    /// <summary>
    /// Gets a value that indicates whether fall detection mode is enabled.
    /// </summary>
    public override Boolean IsFallDetectionEnabled => _isFallDetectionEnabled;

    /// <summary>
    /// Gets a value that indicates whether high G detection mode is enabled.
    /// </summary>
    public override Boolean IsHighGDetectionEnabled => _isHighGDetectionEnabled;

    /// <summary>
    /// Implements <see cref="SetFallDetectionAsync(Boolean,AsyncOptions)"/>.
    /// </summary>
    protected override async Task SetFallDetectionAsyncCore(Boolean enable, AsyncOptions asyncOptions)
    {
      ThrowIfNotConnected();

      var newConfiguration = _configuration;
      ChangeFlag(ref newConfiguration, (Byte)DetectionMode.FallDetection, enable);

      await WriteConfigurationToDeviceAsync(newConfiguration, asyncOptions);
    }

    /// <summary>
    /// Implements <see cref="SetHighGDetectionAsync(Boolean,AsyncOptions)"/>.
    /// </summary>
    protected override async Task SetHighGDetectionAsyncCore(Boolean enable, AsyncOptions asyncOptions)
    {
      ThrowIfNotConnected();

      var newConfiguration = _configuration;
      ChangeFlag(ref newConfiguration, (Byte)DetectionMode.HighGDetection, enable);

      await WriteConfigurationToDeviceAsync(newConfiguration, asyncOptions);
    }

    /// <summary>
    /// Implements <see cref="SetIncapacityDetectionModeAsync(SafeZoneIncapacityDetectionMode,AsyncOptions)"/>.
    /// </summary>
    protected override async Task SetIncapacityDetectionModeAsyncCore(SafeZoneIncapacityDetectionMode mode, AsyncOptions asyncOptions)
    {
      ThrowIfNotConnected();

      var newConfiguration = _configuration;
      SetIncapacityDetectionMode(mode, ref newConfiguration);

      await WriteConfigurationToDeviceAsync(newConfiguration, asyncOptions);
    }

    /// <summary>
    /// Writes the detection configuration to the device.
    /// </summary>
    async Task WriteConfigurationToDeviceAsync(Byte newConfiguration, AsyncOptions asyncOptions)
    {
      // _configuration takes the new value before the write, so the bytes sent are the requested
      // ones. The catch restores the previous value, so a failed write leaves the cached value
      // matching what the device last accepted.
      var prevConfiguration = _configuration;
      _configuration = newConfiguration;

      // This shares the semaphore with AcknowledgeAsync, so a configuration write never
      // interleaves with the two writes of an acknowledgement.
      await _acknowledgementSemaphore.WaitAsync(asyncOptions.CancellationToken);
      try
      {
        await Peripheral.WriteAsync(_configurationCharacteristic.WithValue(Bytes.GetBytes(_configuration)), asyncOptions);
      }
      catch (Exception ex)
      {
        _configuration = prevConfiguration;
        this.With(ex).Error("Failed to write configuration to alert device");
        throw;
      }
      finally
      {
        // The enabled flags are derived in finally from whatever _configuration holds after
        // success or rollback. They therefore change only once the device has accepted the write.
        _isFallDetectionEnabled = (_configuration & (Byte)DetectionMode.FallDetection) != 0;
        _isHighGDetectionEnabled = (_configuration & (Byte)DetectionMode.HighGDetection) != 0;
        _acknowledgementSemaphore.Release();
      }
    }

    /// <summary>
    /// Acknowledges a user request or an activation on the device.
    /// </summary>
    async Task AcknowledgeAsync(Boolean fromLongPressActivationRequest, AsyncOptions asyncOptions)
    {
      // The semaphore serialises acknowledgements. A second request waits until the first has
      // finished its 1-second on/off pulse.
      await _acknowledgementSemaphore.WaitAsync(asyncOptions.CancellationToken);
      try
      {
        // Each branch writes a nonzero value, waits one second, then writes zero, which produces a
        // one-second signal on the device.
        if (fromLongPressActivationRequest)
        {
          // These writes use AsyncOptions.None rather than the caller's options, so cancellation
          // cannot stop the pulse after the value 1 is written and before it is cleared.
          await Peripheral.WriteAsync(_acknowledgementCharacteristic.WithValue(new Bytes(new Byte[] { 1 })), AsyncOptions.None);

          await TaskEx.Delay(TimeSpan.FromSeconds(1));

          await Peripheral.WriteAsync(_acknowledgementCharacteristic.WithValue(new Bytes(new Byte[1])), AsyncOptions.None);
        }
        else
        {
          await Peripheral.WriteAsync(_alertLevelCharacteristic.WithValue(new Bytes(new Byte[] { 2 })), asyncOptions);

          await TaskEx.Delay(TimeSpan.FromSeconds(1));

          await Peripheral.WriteAsync(_alertLevelCharacteristic.WithValue(new Bytes(new Byte[1])), asyncOptions);
        }
      }
      catch (Exception ex)
      {
        // Failures are logged and not rethrown, because callers in OnCharacteristicChanged start
        // this without awaiting it.
        this.With(ex).Error("Failed to ackowledge user request or activation.");
      }
      finally
      {
        _acknowledgementSemaphore.Release();
      }
    }

    /// <summary>
    /// Implements ActivateAlertAsync.
    /// </summary>
    protected override async Task ActivateAlertAsyncCore(AsyncOptions asyncOptions)
    {
      // Before discovery completes, the characteristics are null, so the call returns without
      // signalling.
      if (!_discovered)
        return;

      await AcknowledgeAsync(fromLongPressActivationRequest: false, asyncOptions: asyncOptions);
    }

    /// <summary>
    /// Implements CancelAlert.
    /// </summary>
    protected override async Task CancelAlertAsyncCore(AsyncOptions asyncOptions)
    {
      // This uses the same discovery guard as ActivateAlertAsyncCore. Zero is written to all three
      // alert characteristics to clear any signal in progress.
      if (!_discovered)
        return;

      await Peripheral.WriteAsync(_acknowledgementCharacteristic.WithValue(new Bytes(new Byte[1])), asyncOptions);
      await Peripheral.WriteAsync(_alertLevelCharacteristic.WithValue(new Bytes(new Byte[1])), asyncOptions);
      await Peripheral.WriteAsync(_urgentAlertCharacteristic.WithValue(new Bytes(new Byte[1])), asyncOptions);
    }

    /// <summary>
    /// Checks for panic alert activation based on numer of consecutive button presses.
    /// </summary>
    /// <returns>
    /// Returns <c>true</c> when panic alert activation should be signalled; returns <c>false</c> otherwise.
    /// </returns>
    /// <remarks>
    /// This method should only be called from that class <see cref="OnCharacteristicChanged"/> override.
    /// </remarks>
    Boolean CheckForPanicAlertActivation()
    {
      // The count rises by one for each press that follows the previous one within
      // PanicButtonPressExpiry. A longer gap lowers it by one per whole expiry period elapsed, and
      // by at least one. With presses 1 s apart the count goes 1, 2, 3 and the third press
      // activates. After a 5 s gap it drops by 5000 / 2000 = 2, and the clamp below brings it back
      // up to 1.
      var now = TimePoint.Now;

      // Determine amount of time that passed since previous button press.

      if (now - _lastButtonPress <= PanicButtonPressExpiry)
      {
        // Less then amount of time elapsed since the previous button press
        // increment the count - the next button press shuold activate the panic alert.

        _panicButtonPressCount++;
      }
      else
      {
        // More then the specified amount of time elapsed since hte previous button press.
        // Decrement the button press count based on how much time has elapsed since the button press expiry.
        
        _panicButtonPressCount -= Compare.Max(1, (Int32)((now - _lastButtonPress).TotalMilliseconds / PanicButtonPressExpiry.TotalMilliseconds));
      }

      // Clamping to at least 1 makes the current press always count, so a press after a long pause
      // starts a new series at 1 rather than at 0 or below.
      _panicButtonPressCount = Math.Max(_panicButtonPressCount, 1);

      // On activation the count is reset to 0, so the next press starts a new series rather than
      // counting on from 3.
      if (_panicButtonPressCount >= PanicButtonPressCount)
      {
        // Number of consecutive button presses has reached the limit - we more 
        // then likely need to raise the panic alert.

        _panicButtonPressCount = 0;

        return true;
      }

      return false;
    }

    /// <summary>
    /// The verification value is written first, before the configuration and alert writes. The
    /// three alert characteristics are then zeroed so the device starts with no signal active.
    /// </summary>
    protected override async Task ConfigureAsyncCore(AsyncOptions asyncOptions)
    {
      // Perform required initialization and configuration.

      await Peripheral.WriteAsync(_verificationCharacteristic.WithValue(VBttnBluetooth.Characteristics.Verification.Value), asyncOptions);
      await WriteConfigurationToDeviceAsync(_configuration, asyncOptions);

      // Initialize immediate alert characteristic value to zero.

      await Peripheral.WriteAsync(_acknowledgementCharacteristic.WithValue(new Bytes(new Byte[1])), asyncOptions);
      await Peripheral.WriteAsync(_alertLevelCharacteristic.WithValue(new Bytes(new Byte[1])), asyncOptions);
      await Peripheral.WriteAsync(_urgentAlertCharacteristic.WithValue(new Bytes(new Byte[1])), asyncOptions);

      await base.ConfigureAsyncCore(asyncOptions);
    }

    /// <summary>
    /// Implements <see cref="BluetoothSafeZoneAlertDevice.DiscoverAsyncCore"/>.
    /// </summary>
    protected override async Task DiscoverAsyncCore(AsyncOptions asyncOptions)
    {
      // Get or discover services.

      _vsnService = Peripheral.Services.FirstOrDefault(x => x.Id == VBttnBluetooth.Services.VersionService.Id);
      _immediateAlertService = Peripheral.Services.FirstOrDefault(x => x.Id == BluetoothServices.ImmediateAlert.Id);
      // Discovery on the peripheral is requested only when a service is not already known.
      // Otherwise the cached services are reused.
      if (_vsnService == null || _immediateAlertService == null)
      {
        await Peripheral.DiscoverAsync(new[] { VBttnBluetooth.Services.VersionService.Id, BluetoothServices.ImmediateAlert.Id }, asyncOptions: asyncOptions);

        _vsnService = Peripheral.Services.FirstOrDefault(x => x.Id == VBttnBluetooth.Services.VersionService.Id);
        if (_vsnService == null)
          throw new InvalidOperationException("V.BTTN device doesn't expose the VSN service.");

        _immediateAlertService = Peripheral.Services.FirstOrDefault(x => x.Id == BluetoothServices.ImmediateAlert.Id);
        if (_immediateAlertService == null)
          throw new InvalidOperationException("V.BTTN device doesn't expose the immediate alert service.");
      }

      // Get or discover characteristics.

      _verificationCharacteristic = _vsnService.Characteristics.FirstOrDefault(x => x.Id == VBttnBluetooth.Characteristics.Verification.Id);
      _configurationCharacteristic = _vsnService.Characteristics.FirstOrDefault(x => x.Id == VBttnBluetooth.Characteristics.DetectionConfiguration.Id);
      _notificationsCharacteristic = _vsnService.Characteristics.FirstOrDefault(x => x.Id == VBttnBluetooth.Characteristics.DetectionNotification.Id);
      _urgentAlertCharacteristic = _vsnService.Characteristics.FirstOrDefault(x => x.Id == VBttnBluetooth.Characteristics.UrgentAlert.Id);
      _acknowledgementCharacteristic = _vsnService.Characteristics.FirstOrDefault(x => x.Id == VBttnBluetooth.Characteristics.Acknowledgement.Id);

      // Characteristics are rediscovered only when one of these five is missing. Capability checks
      // such as CanWrite and CanNotify run only on that path.
      if (_verificationCharacteristic == null ||
          _configurationCharacteristic == null ||
          _notificationsCharacteristic == null ||
          _urgentAlertCharacteristic == null ||
          _acknowledgementCharacteristic == null)
      {
        await _vsnService.DiscoverAsync(
          new[]
          {
            VBttnBluetooth.Characteristics.Verification.Id,
            VBttnBluetooth.Characteristics.DetectionConfiguration.Id,
            VBttnBluetooth.Characteristics.DetectionNotification.Id,
            VBttnBluetooth.Characteristics.UrgentAlert.Id,
            VBttnBluetooth.Characteristics.Acknowledgement.Id
          },
          asyncOptions: asyncOptions);

        _verificationCharacteristic = _vsnService.Characteristics.FirstOrDefault(x => x.Id == VBttnBluetooth.Characteristics.Verification.Id);
        if (_verificationCharacteristic?.CanWrite != true)
          throw new InvalidOperationException("V.BTTN device doesn't expose the verification characteristic.");

        _configurationCharacteristic = _vsnService.Characteristics.FirstOrDefault(x => x.Id == VBttnBluetooth.Characteristics.DetectionConfiguration.Id);
        if (_configurationCharacteristic?.CanWrite != true)
          throw new InvalidOperationException("V.BTTN device doesn't expose the configuration characteristic.");

        _notificationsCharacteristic = _vsnService.Characteristics.FirstOrDefault(x => x.Id == VBttnBluetooth.Characteristics.DetectionNotification.Id);
        if (_notificationsCharacteristic?.CanNotify != true)
          throw new InvalidOperationException("V.BTTN device doesn't expose the notifications characteristic.");

        _urgentAlertCharacteristic = _vsnService.Characteristics.FirstOrDefault(x => x.Id == VBttnBluetooth.Characteristics.UrgentAlert.Id);
        if (_urgentAlertCharacteristic?.CanWrite != true)
          throw new InvalidOperationException("V.BTTN does not expose urgent alert characteristc.");

        _acknowledgementCharacteristic = _vsnService.Characteristics.FirstOrDefault(x => x.Id == VBttnBluetooth.Characteristics.Acknowledgement.Id);
        if (_acknowledgementCharacteristic?.CanWrite != true)
          throw new InvalidOperationException("V.BTTN does not expose acknowledgement characteristc.");
      }

      _alertLevelCharacteristic = _immediateAlertService.Characteristics.FirstOrDefault(x => x.Id == BluetoothCharacteristics.AlertLevel.Id);
      // The alert level characteristic comes from the standard Immediate Alert service, not from
      // the VSN service.
      if (_alertLevelCharacteristic == null)
      {
        await _immediateAlertService.DiscoverAsync(new[] { BluetoothCharacteristics.AlertLevel.Id }, asyncOptions: asyncOptions);

        _alertLevelCharacteristic = _immediateAlertService.Characteristics.FirstOrDefault(x => x.Id == BluetoothCharacteristics.AlertLevel.Id);
        if (_alertLevelCharacteristic?.CanWrite != true)
          throw new InvalidOperationException("V.BTTN does not expose alert level characteristic.");
      }

      // The flag is set last, after the base discovery, so the handlers that check _discovered
      // only use characteristics once all of them have been resolved.
      await base.DiscoverAsyncCore(asyncOptions);

      _discovered.Set();
    }

    /// <summary>
    /// Implements <see cref="BluetoothDevice.OnCharacteristicChanged"/>.
    /// </summary>
    protected override void OnCharacteristicChanged([NotNull] IBluetoothCharacteristic characteristic)
    {
      if (characteristic.Id == VBttnBluetooth.Characteristics.DetectionNotification.Id)
      {
        // When Value is null, the switch matches no case and the notification is ignored. The base
        // handler still runs below.
        switch (characteristic.Value?[0])
        {
          case (Byte)VBttnBluetoothSafeZoneAlertDeviceDetectionNotification.ShakeActivation:
            // Only a single-press shake goes through press counting. A hard shake, a fall, or a
            // high-G event raises its request immediately.
            if (CheckForPanicAlertActivation())
            {
              // The acknowledgement is started without being awaited, so the notification handler
              // is not blocked for the one-second pulse. It is skipped before discovery, but the
              // request is still raised.
              if (_discovered)
                AcknowledgeAsync(false, AsyncOptions.None).IgnoreFaulted();

              OnActivationRequested();
            }
            // The timestamp is updated only after the check, so the interval is measured from the
            // previous press to this one. It is updated on every shake press, whether or not that
            // press activated the alert.
            _lastButtonPress = TimePoint.Now;
            break;

          case (Byte)VBttnBluetoothSafeZoneAlertDeviceDetectionNotification.HardShakeActivation:
            // A hard shake, a fall, and a high-G event are acknowledged through the
            // acknowledgement characteristic. A panic activation from repeated presses is
            // acknowledged through the alert level characteristic instead.
            if (_discovered)
              AcknowledgeAsync(true, AsyncOptions.None).IgnoreFaulted();

            OnActivationRequested();
            break;

          case (Byte)VBttnBluetoothSafeZoneAlertDeviceDetectionNotification.FallDetected:
            if (_discovered)
              AcknowledgeAsync(true, AsyncOptions.None).IgnoreFaulted();

            OnFallDetected();
            break;

          case (Byte)VBttnBluetoothSafeZoneAlertDeviceDetectionNotification.HighGDetected:
            if (_discovered)
              AcknowledgeAsync(true, AsyncOptions.None).IgnoreFaulted();

            OnHighGDetected();
            break;
        }
      }

      // The base handler is called for every characteristic, including the ones handled above.
      base.OnCharacteristicChanged(characteristic);
    }

    /// <summary>
    /// Implements <see cref="BluetoothDevice.SubscribeAsync(AsyncOptions)"/>.
    /// </summary>
    protected override async Task SubscribeAsyncCore(AsyncOptions asyncOptions)
    {
      // This relies on DiscoverAsyncCore having set _notificationsCharacteristic.
      await Peripheral.SetNotificationsAsync(_notificationsCharacteristic, true, asyncOptions);

      await base.SubscribeAsyncCore(asyncOptions);
    }

    /// <summary>
    /// Implements <see cref="BluetoothDevice.UnsubscribeAsync(AsyncOptions)"/>.
    /// </summary>
    protected override async Task UnsubscribeAsyncCore(AsyncOptions asyncOptions)
    {
      // Unsubscribe can run before discovery has set the characteristic, so a null characteristic
      // is skipped.
      if (_notificationsCharacteristic != null)
        await Peripheral.SetNotificationsAsync(_notificationsCharacteristic, false, asyncOptions);

      await base.UnsubscribeAsyncCore(asyncOptions);
    }
  }
}
