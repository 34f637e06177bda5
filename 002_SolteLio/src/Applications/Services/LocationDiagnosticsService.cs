/*
 * Grades how good the current location fix is, from its horizontal accuracy and age, and reports
 * Bluetooth state, with platform subclasses supplying the GPS, Wi-Fi and cellular flags. The
 * constructor seeds LastLocation from the provider's current value, then subscribes to a
 * sticky-filtered provider whose updates overwrite it. Link calls tie the derived properties to
 * LastLocation and to the Bluetooth service. OnEnabled turns on realtime updates and starts a
 * one-second timer, and OnDisabled undoes both. OnDisposing releases the filtered provider and the
 * token source.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SolteLio.Collections.Generic;
using SolteLio.Geography;
using SolteLio.Reactive;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    public abstract class LocationDiagnosticsService : DiagnosticsService, ILocationDiagnosticsService
    {
        #region Public Constructors

        [Preserve]
        protected LocationDiagnosticsService([NotNull] LocationDiagnosticsServiceSettings settings)
            : base(settings.EventBrokerService)
        {
            _settings = settings.AsSealed();
            // Seeding here gives the quality properties a value before the first filtered update
            // arrives.
            _lastLocation = settings.LocationService.Provider.Current;

            _filteredLocationProvider =
                settings.LocationService.Provider.Filter(
                    LocationFilter.AsSticky());

            // Accuracy, Timestamp and their grades are computed from LastLocation, so each is
            // linked to it.
            Link(nameof(LastLocation), nameof(Accuracy));
            Link(nameof(LastLocation), nameof(AccuracyQuality));
            Link(nameof(LastLocation), nameof(Timestamp));
            Link(nameof(LastLocation), nameof(TimestampQuality));

            // Quality is derived from both grades, so it is linked to each of them.
            Link(nameof(AccuracyQuality), nameof(Quality));
            Link(nameof(TimestampQuality), nameof(Quality));

            // Both Bluetooth service flags feed IsBluetoothEnabled.
            Link(_settings.BluetoothService, x => nameof(x.IsEnabled), nameof(IsBluetoothEnabled));
            Link(_settings.BluetoothService, x => nameof(x.IsAvailable), nameof(IsBluetoothEnabled));

            Subscribe(_filteredLocationProvider.LocationChanged,
                x => LastLocation = x);
        }

        #endregion Public Constructors

        #region Public Properties
        public double? Accuracy
        {
            get { return LastLocation?.HorizontalAccuracy; }
        }

        public LocationDiagnosticsQuality AccuracyQuality
        {
            get
            {
                var accuracy = Accuracy;
                if (accuracy == null)
                    return LocationDiagnosticsQuality.Unavailable;

                // Thresholds are checked from worst to best, so the first match wins. For example,
                // 40 is not above 200 or 65 but is above 10, so it is graded Good.
                if (accuracy > PoorAccuracy)
                    return LocationDiagnosticsQuality.VeryPoor;

                if (accuracy > GoodAccuracy)
                    return LocationDiagnosticsQuality.Poor;

                if (accuracy > VeryGoodAccuracy)
                    return LocationDiagnosticsQuality.Good;

                return LocationDiagnosticsQuality.VeryGood;
            }
        }

        public abstract bool? IsCellularEnabled { get; }

        public bool? IsBluetoothEnabled
        {
            get
            {
                // && short-circuits, so the permission is read only when Bluetooth is available
                // and enabled.
                return _settings.BluetoothService.IsAvailable
                       && _settings.BluetoothService.IsEnabled
                       && _settings.DevicePermissionsService.HasBluetoothPermission;
            }
        }

        public abstract bool? IsGpsEnabled { get; }

        public abstract bool? IsWifiEnabled { get; }

        public LocationDiagnosticsQuality Quality
        {
            // Combines the two grades with Compare.Max, so one value stands for both accuracy and
            // age.
            get { return Compare.Max(TimestampQuality, AccuracyQuality); }
        }

        public DateTimeOffset? Timestamp
        {
            get { return LastLocation?.Timestamp; }
        }

        public LocationDiagnosticsQuality TimestampQuality
        {
            get
            {
                // With no location the subtraction is null, which gives Unavailable. A fix that is
                // 20 seconds old is not above 60 or 30 but is above 5, so it is graded Good.
                var d = Time.UtcNow - LastLocation?.Timestamp;
                if (d == null)
                    return LocationDiagnosticsQuality.Unavailable;

                if (d > PoorAge)
                    return LocationDiagnosticsQuality.VeryPoor;

                if (d > GoodAge)
                    return LocationDiagnosticsQuality.Poor;

                if (d > VeryGoodAge)
                    return LocationDiagnosticsQuality.Good;

                return LocationDiagnosticsQuality.VeryGood;
            }
        }

        #endregion Public Properties

        #region Public Methods
        protected override void OnDisabled()
        {
            // Clearing the field lets the next OnEnabled request realtime updates again.
            _locationsSubscription?.Dispose();
            _locationsSubscription = null;

            _timerCts.Cancel();
        }

        protected override void OnDisposing()
        {
            // The empty using blocks only dispose both objects; _timerCts is disposed first, then
            // the provider.
            using (_filteredLocationProvider)
            using (_timerCts)
            {
            }

            base.OnDisposing();
        }

        protected override void OnEnabled()
        {
            // In case it wasn't enabled before
            if (_locationsSubscription == null)
            {
                // The null check keeps repeated enables from stacking realtime subscriptions.
                _locationsSubscription = _settings.LocationService.EnableRealtime();
            }

            // Age grows even when no new fix arrives, so TimestampQuality is re-announced every
            // second until _timerCts is cancelled.
            Timer(() => { OnPropertyChanged(nameof(TimestampQuality)); }, TimestampQualityPeriod, TimestampQualityPeriod,
                _timerCts.Token);
        }

        #endregion Public Methods

        #region Private Properties

        private GeoLocation LastLocation
        {
            get { return Get(ref _lastLocation); }
            set { Set(ref _lastLocation, value); }
        }

        #endregion Private Properties

        #region Private Fields

        private const double GoodAccuracy = 65d;

        private const double PoorAccuracy = 200d;

        private const double VeryGoodAccuracy = 10d;

        private static readonly TimeSpan GoodAge = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Static, so every instance shares one filter; only the accuracy caps, set to 1000, limit
        /// updates.
        /// </summary>
        private static readonly GeoLocationFilter LocationFilter = new GeoLocationFilter(new GeoLocationFilterSettings
        {
            FirstUpdateMaxAccuracyDistance = 1000,
            MaxAccuracyDistance = 1000,
            MinDistanceBetweenUpdates = 0,
            MinDistanceBetweenUpdatesAccuracyFactor = 0.0,
            MinTimeBetweenUpdates = TimeSpan.Zero,
            MinTimeBetweenUpdatesAccuracyFactor = 0.0,
            MinTimeBetweenUpdatesSpeedFactor = 0.0,
            MaxTimeBetweenUpdates = TimeSpan.MaxValue
        });

        private static readonly TimeSpan PoorAge = TimeSpan.FromSeconds(60);

        private static readonly TimeSpan TimestampQualityPeriod = TimeSpan.FromSeconds(1);

        private static readonly TimeSpan VeryGoodAge = TimeSpan.FromSeconds(5);
        private readonly AutoResetCancellationTokenSource _timerCts = new AutoResetCancellationTokenSource();
        private readonly IGeoLocationProvider _filteredLocationProvider;
        private readonly LocationDiagnosticsServiceSettings _settings;
        private GeoLocation _lastLocation;
        private IDisposable _locationsSubscription;

        #endregion Private Fields
    }
}
