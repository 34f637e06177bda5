/*
 * Exposes the SafeZone app's configuration as typed properties that read and write the settings
 * provider held by SafeZoneAppConfigServiceSettings. Each property calls a private Get or Set
 * helper, and CallerMemberName makes the property's own name the storage key, so no key strings
 * appear in the code. Unset booleans read as false, IsAutoCheckInEnabled falls back to
 * IsAutoCheckInDefault, and enum and URI values pass through string parsing. The constructor also
 * wires the provider's PropertyChanged stream to OnPropertyChanged.
 */
using System;
using System.Runtime.CompilerServices;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Applications.Services;
using SolteLio.Configuration;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <summary>
    /// Dependency bundle passed to SafeZoneAppConfigService; its only member is the settings
    /// service whose Provider backs every stored property.
    /// </summary>
    [CancelAsync]
    public class SafeZoneAppConfigServiceSettings : Settings
    {
        [Preserve]
        public SafeZoneAppConfigServiceSettings([NotNull] ISettingsService settingsService)
        {
            SettingsService = settingsService;
        }

        public ISettingsService SettingsService { get; }
    }


    [CancelAsync]
    public class SafeZoneAppConfigService : Service,
                                            ISafeZoneAppConfigService
    {
        private readonly SafeZoneAppConfigServiceSettings _settings;


        [Preserve]
        public SafeZoneAppConfigService([NotNull] SafeZoneAppConfigServiceSettings settings)
        {
            _settings = settings.AsSealed();

            // IsAutoCheckInEnabled's getter falls back to IsAutoCheckInDefault, which is why these
            // two names are passed to Link as a pair.
            Link(nameof(IsAutoCheckInDefault), nameof(IsAutoCheckInEnabled));
            // The explicit cast throws InvalidCastException if the provider does not implement
            // IObservablePropertyChanged, so construction fails instead of running without the
            // subscription.
            Subscribe(((IObservablePropertyChanged)_settings.SettingsService.Provider).PropertyChanged, OnPropertyChanged);
        }

        public string CheckInUserNote
        {
            get => GetString();
            set => SetString(value);
        }

        /// <summary>
        /// Called from a property accessor with no name argument, the compiler fills propertyName
        /// with that property's name, e.g. "IsKioskMode", so renaming a property changes its key
        /// and leaves values stored under the old name unread. A null result is what the property
        /// getters below replace with their defaults.
        /// </summary>
        private bool? GetBoolean([CallerMemberName] string propertyName = null)
        {
            return _settings.SettingsService.Provider.GetBoolean(propertyName);
        }


        private DateTimeOffset? GetDateTimeOffset([CallerMemberName] string propertyName = null)
        {
            return _settings.SettingsService.Provider.GetDateTimeOffset(propertyName);
        }

        private Guid? GetGuid([CallerMemberName] string propertyName = null)
        {
            return _settings.SettingsService.Provider.GetGuid(propertyName);
        }

        private string GetString([CallerMemberName] string propertyName = null)
        {
            return _settings.SettingsService.Provider.GetString(propertyName);
        }

        /// <summary>
        /// Unlike the other getters, a FormatException from the provider is caught and turned into
        /// null, so a malformed stored URI looks the same to SplashScreenUrl as no URI at all.
        /// </summary>
        private Uri GetUri([CallerMemberName] string propertyName = null)
        {
            try
            {
                return _settings.SettingsService.Provider.GetUri(propertyName);
            }
            catch (FormatException)
            {
                return null;
            }
        }


        /// <summary>
        /// For the bool properties the nullable parameter always receives a non-null value, so once
        /// a flag is written through its property it never returns to the unset state.
        /// </summary>
        private void SetBoolean(bool? value, [CallerMemberName] string propertyName = null)
        {
            _settings.SettingsService.Provider.SetValue(propertyName, value);
        }

        private void SetDateTimeOffset(DateTimeOffset? value, [CallerMemberName] string propertyName = null)
        {
            _settings.SettingsService.Provider.SetValue(propertyName, value);
        }

        private void SetGuid(Guid? value, [CallerMemberName] string propertyName = null)
        {
            _settings.SettingsService.Provider.SetValue(propertyName, value);
        }

        private void SetString(string value, [CallerMemberName] string propertyName = null)
        {
            _settings.SettingsService.Provider.SetValue(propertyName, value);
        }

        private void SetUri(Uri value, [CallerMemberName] string propertyName = null)
        {
            _settings.SettingsService.Provider.SetValue(propertyName, value);
        }



        /// <summary>
        /// Stored as a Guid and converted to and from XGuid at the property boundary.
        /// </summary>
        public XGuid? CheckInEscalateId
        {
            get => (XGuid?)GetGuid();
            set => SetGuid(value);
        }

        public DateTimeOffset? CheckInEscalateTimestamp
        {
            get => GetDateTimeOffset();
            set => SetDateTimeOffset(value);
        }

        public string CheckInTimerUserNote
        {
            get => GetString();
            set => SetString(value);
        }

        /// <summary>
        /// Resolution order is stored value, then IsAutoCheckInDefault, then false. With nothing
        /// stored for either it reads false; with the default stored true and nothing stored here
        /// it reads true; storing false here reads false whatever the default. Because the setter
        /// always stores a value, writing this once stops it following the default.
        /// </summary>
        public bool IsAutoCheckInEnabled
        {
            get => GetBoolean() ?? IsAutoCheckInDefault;
            set => SetBoolean(value);
        }

        public bool IsAutoCheckInDefault
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool IsAutoCheckInForced
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool IsCheckInDemanded
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool IsCheckInEnabled
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool IsDemandCheckInEnabled
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool IsDemandCheckInForced
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool SaveCheckInTimerUserNote
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool IsCheckInDirectTimeModeEnabled
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool DebugAlertUpdates
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool DebugBackgroundFetch
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool DebugCheckInUpdates
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool DebugIncapacityDetectionEvents
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool DebugLocationUpdates
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool DebugMotionActivity
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool DebugRegionMonitoring
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public bool IsKioskMode
        {
            get => GetBoolean() ?? false;
            set => SetBoolean(value);
        }

        public Uri SplashScreenUrl
        {
            get => GetUri();
            set => SetUri(value);
        }

        public LocationProfile LocationProfile
        {
            // Stored as the enum's invariant string; a null or any text Enum.TryParse rejects
            // reads back as default(LocationProfile) instead of throwing.
            get => Enum.TryParse(GetString(), out LocationProfile profile) ? profile : default(LocationProfile);
            set => SetString(value.ToStringInvariant());
        }

        public string RegisteredPushToken
        {
            get => GetString();
            set => SetString(value);
        }

        /// <summary>
        /// Fixed at false with a setter that discards the value, so nothing is read from or written
        /// to the provider for this name.
        /// </summary>
        public bool AllowRemoteBackgroundSchedule
        {
            get => false;
            set {}
        }
    }
}
