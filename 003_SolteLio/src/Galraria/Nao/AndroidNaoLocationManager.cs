/*
 * Wraps a native NAO location handle behind the NaoLocationManager base class. The constructor
 * builds Java listener objects that forward SDK callbacks to private methods here; most of these
 * only write trace messages, but location updates get a floor-level extra and a clamped accuracy
 * before being pushed to LocationChanged subscribers. Starting, stopping and the power mode go
 * straight to the handle. SynchronizeDataAsync turns the SDK's sync callbacks into an awaitable
 * task, and disposal stops the handle before disposing the listeners, the subject and the handle
 * itself.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Locations;
using SolteLio.Annotations;
using SolteLio.Diagnostics;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading.Tasks;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;

namespace SolteLio.Galraria.Nao;

public class AndroidNaoLocationManager : NaoLocationManager
{
    /// <summary>
    /// Extras key under which OnLocationChanged stores the decoded floor level when one is found.
    /// </summary>
    public const string ExtrasFloorLevel = "CA_EXTRAS_FLOOR_LEVEL";
    private readonly global::Galraria.Nao.INAOLocationListener _locationListener;
    private readonly global::Galraria.Nao.INAOSensorsListener _sensorsListener;
    /// <summary>
    /// Source behind LocationChanged; OnLocationChanged pushes each adjusted location into it.
    /// </summary>
    private readonly WeakSubject<Location> _locationChanged = new();

    public AndroidNaoLocationManager([NotNull] string databasePath, [NotNull] Context context, [NotNull] Type activityType)
    {
        // The listeners must exist before the handle because its constructor takes them, and each
        // keeps a reference back to this manager so its callbacks reach the private handlers.
        _locationListener = new LocationListener(this);
        _sensorsListener = new SensorsListener(this);

        LocationHandle = new global::Galraria.Nao.NAOLocationHandle(
            context,
            Java.Lang.Class.FromType(activityType),
            databasePath,
            _locationListener,
            _sensorsListener);
    }

    protected override void OnDisposing()
    {
        // Stop runs first, then the usings dispose in reverse order: the handle, the subject, the
        // sensors listener and finally the location listener, all before base.OnDisposing.
        using (_locationListener)
        using (_sensorsListener)
        using (_locationChanged)
        using (LocationHandle)
            LocationHandle.Stop();
        base.OnDisposing();
    }

    public override string ApiKey => LocationHandle.ApiKey;

    public override string DatabaseVersions => LocationHandle.DatabaseVersions;

    public IObservable<Location> LocationChanged => _locationChanged.Subscriber;

    private global::Galraria.Nao.NAOLocationHandle LocationHandle { get; }

    private void DidLocationStatusChanged(global::Galraria.Nao.NAOFixStatus status)
    {
        Tracer.For(this).Verbose($"NAO location status changed to: {status}.");
    }

    private void OnError(global::Galraria.Nao.NAOErrorCode errorCode, string message)
    {
        Tracer.For(this).Error($"NAO location failed with code '{errorCode}': {message}.");
    }

    private void OnLocationChanged(Location location)
    {
        // Altitude is passed only when the fix reports one; if decoding yields no floor, Extras is
        // left unchanged. Extras is assumed to be non-null.
        var floor = DecodeFloorLevel(location.HasAltitude ? location.Altitude : null);
        if (floor.HasValue)
            location.Extras!.PutInt(ExtrasFloorLevel, floor.Value);

        // Accuracy is never below 1 metre: 0.4 or a fix without accuracy becomes 1.0, while 5.0
        // stays 5.0.
        location.Accuracy = location.HasAccuracy && location.Accuracy > 1.0f ? location.Accuracy : 1.0f;
        _locationChanged.OnNext(location);
    }

    private void RequiresBLEOn()
    {
        Tracer.For(this).Verbose("NAO location requires BLE.");
    }

    private void RequiresCompassCalibration()
    {
        Tracer.For(this).Verbose("NAO location requires a compass calibration.");
    }

    private void RequiresLocationOn()
    {
        Tracer.For(this).Verbose("NAO location requires location services.");
    }

    private void RequiresWifiOn()
    {
        Tracer.For(this).Verbose("NAO location requires wifi.");
    }

    protected override void SetHighPowerModeCore()
    {
        LocationHandle.PowerMode = global::Galraria.Nao.NAOPowerMode.High;
    }
    protected override void SetLowPowerModeCore()
    {
        LocationHandle.PowerMode = global::Galraria.Nao.NAOPowerMode.Low;
    }

    protected override void StartCore()
    {
        LocationHandle.Start();
    }

    protected override void StopCore()
    {
        LocationHandle.Stop();
    }

    /// <summary>
    /// SynchronizeData is started through Dispatcher, and the await finishes when the listener
    /// reports success, or throws a NaoException when it reports failure.
    /// </summary>
    public override async Task SynchronizeDataAsync(AsyncOptions options)
    {
        var listener = new SyncListener();
        Dispatcher.Invoke(() => LocationHandle.SynchronizeData(listener));
        await listener;
    }

    /// <summary>
    /// Every callback except OnError swallows exceptions from the manager, so they are not
    /// propagated back to whoever invoked the listener.
    /// </summary>
    private class LocationListener : Java.Lang.Object, global::Galraria.Nao.INAOLocationListener
    {
        private readonly AndroidNaoLocationManager? _manager;

        /// <summary>
        /// Constructor used when the runtime wraps an existing Java instance; _manager stays null,
        /// so every callback on such an instance does nothing.
        /// </summary>
        [UsedImplicitly]
        public LocationListener(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public LocationListener(AndroidNaoLocationManager? manager)
        {
            _manager = manager;
        }

        public void OnError(global::Galraria.Nao.NAOErrorCode code, string? message)
        {
            _manager?.OnError(code, message);
        }

        public void OnEnterSite(string? message)
        {
            try { _manager?.OnEnteredSite(message); }
            catch
            {
                // ignored
            }
        }

        public void OnExitSite(string? message)
        {
            try { _manager?.OnExitedSite(message); }
            catch
            {
                // ignored
            }
        }

        public void OnLocationChanged(Location? location)
        {
            // A null location makes the manager's handler throw, and the catch below discards that
            // exception.
            try { _manager?.OnLocationChanged(location!); }
            catch
            {
                // ignored
            }
        }

        public void OnLocationStatusChanged(global::Galraria.Nao.NAOFixStatus status)
        {
            try { _manager?.DidLocationStatusChanged(status); }
            catch
            {
                // ignored
            }
        }
    }

    private class SensorsListener : Java.Lang.Object, global::Galraria.Nao.INAOSensorsListener
    {
        private readonly AndroidNaoLocationManager? _manager;

        [UsedImplicitly]
        public SensorsListener(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public SensorsListener(AndroidNaoLocationManager? manager)
        {
            _manager = manager;
        }

        public void RequiresBLEOn()
        {
            _manager?.RequiresBLEOn();
        }

        public void RequiresCompassCalibration()
        {
            _manager?.RequiresCompassCalibration();
        }

        public void RequiresLocationOn()
        {
            _manager?.RequiresLocationOn();
        }

        public void RequiresWifiOn()
        {
            _manager?.RequiresWifiOn();
        }
    }

    /// <summary>
    /// Adapts the SDK's sync callbacks to a task: success completes it, and failure faults it with
    /// the error code's ordinal and the message.
    /// </summary>
    private class SyncListener : Java.Lang.Object, global::Galraria.Nao.INAOSyncListener
    {
        private readonly TaskCompletionSource _tcs = new();

        [UsedImplicitly]
        public SyncListener(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            _tcs.Task.IgnoreFaulted();
        }

        public SyncListener()
        {
        }

        /// <summary>
        /// Lets `await listener` work directly on an instance of this class.
        /// </summary>
        public StrongTaskAwaiter GetAwaiter() => _tcs.Task.StrongAwait();

        public void OnSynchronizationFailure([NotNull] global::Galraria.Nao.NAOErrorCode errorCode, [NotNull] string message)
        {
            _tcs.SetException(new NaoException(errorCode.Ordinal(), message));
        }

        public void OnSynchronizationSuccess()
        {
            _tcs.SetResult();
        }
    }
}
