/*
 * Turns location diagnostics from a service into text and colors for a diagnostics section:
 * overall quality, accuracy, timestamp, and the on/off state of GPS, cellular, Wi-Fi and
 * Bluetooth. The constructor enables the service and links each service property to the label
 * properties derived from it. Getters compute their result on every read from the current service
 * values, using the i18n service for words and the color service for colors. Two private helpers
 * hold the shared mappings: one for nullable on/off flags and one for the quality scale.
 */
using SolteLio.Applications.Services;
using SolteLio.Drawing;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Common.Screens.Diagnostics
{
    [Inheritable]
    public class LocationDiagnosticsViewModelSettings : Settings
    {
        /// <summary>
        /// All three services are required, and the getters below dereference them without null
        /// checks.
        /// </summary>
        [Preserve]
        public LocationDiagnosticsViewModelSettings(
            [NotNull] ILocationDiagnosticsService service,
            [NotNull] IDiagnosticsI18nService i18nService,
            [NotNull] IDiagnosticsColorService colorService)
        {
            Service = service;
            I18nService = i18nService;
            ColorService = colorService;
        }

        public IDiagnosticsColorService ColorService { get; }
        public IDiagnosticsI18nService I18nService { get; }
        public ILocationDiagnosticsService Service { get; }
    }

    [CancelAsync]
    public sealed class LocationDiagnosticsViewModel : ViewModel
    {
        private readonly LocationDiagnosticsViewModelSettings _settings;

        [Preserve]
        public LocationDiagnosticsViewModel([NotNull] LocationDiagnosticsViewModelSettings settings)
        {
            _settings = settings.AsSealed();
            // The object returned by Enable is added to Disposable, so it is released together
            // with the view model's other disposables rather than left to the caller.
            Disposable.Add(settings.Service.Enable());

            // even tho we don't plan for these changes/events to take place, 
            // leaking this object's memory to an outside service event 
            // handler is considered bad business practice, hence the linking

            UIHelper.Link(_settings.Service,
                x => nameof(x.Quality),
                nameof(QualityLabelText));

            // Quality feeds both the text and the color, so it is linked twice, once for each
            // dependent property.
            UIHelper.Link(_settings.Service,
                x => nameof(x.Quality),
                nameof(QualityLabelTextColor));

            UIHelper.Link(_settings.Service,
                x => nameof(x.Accuracy),
                nameof(AccuracyLabelText));

            // The accuracy color is linked to AccuracyQuality rather than to Accuracy, because
            // GetColor needs the quality rating while the text needs the distance.
            UIHelper.Link(_settings.Service,
                x => nameof(x.AccuracyQuality),
                nameof(AccuracyLabelTextColor));

            UIHelper.Link(_settings.Service,
                x => nameof(x.Timestamp),
                nameof(TimestampLabelText));

            // In the same way, the timestamp color follows TimestampQuality, which is a separate
            // property from the Timestamp shown in the text.
            UIHelper.Link(_settings.Service,
                x => nameof(x.TimestampQuality),
                nameof(TimestampLabelTextColor));

            UIHelper.Link(_settings.Service,
                x => nameof(x.IsGpsEnabled),
                nameof(GpsAvailabilityLabelText));

            // Each availability flag is linked twice, once for its text and once for its color.
            UIHelper.Link(_settings.Service,
                x => nameof(x.IsGpsEnabled),
                nameof(GpsAvailabilityLabelTextColor));

            UIHelper.Link(_settings.Service,
                x => nameof(x.IsCellularEnabled),
                nameof(CellularAvailabilityLabelText));

            UIHelper.Link(_settings.Service,
                x => nameof(x.IsCellularEnabled),
                nameof(CellularAvailabilityLabelTextColor));

            UIHelper.Link(_settings.Service,
                x => nameof(x.IsWifiEnabled),
                nameof(WifiAvailabilityLabelText));

            UIHelper.Link(_settings.Service,
                x => nameof(x.IsWifiEnabled),
                nameof(WifiAvailabilityLabelTextColor));

            UIHelper.Link(_settings.Service,
                x => nameof(x.IsBluetoothEnabled),
                nameof(BluetoothAvailabilityLabelText));

            UIHelper.Link(_settings.Service,
                x => nameof(x.IsBluetoothEnabled),
                nameof(BluetoothAvailabilityLabelTextColor));
        }

        public string AccuracyLabelText
        {
            get
            {
                // A null accuracy shows a dash. Otherwise Culture.Current formats the value as a
                // whole number with group separators: for example, 1234.6 gives "1,235 m" under an
                // English culture.
                var accuracy = _settings.Service.Accuracy;
                if (accuracy == null)
                    return "-";
                return Culture.Current($"{accuracy.Value:N0} m");
            }
        }

        public NColor AccuracyLabelTextColor
        {
            get { return GetColor(_settings.Service.AccuracyQuality); }
        }

        public string BluetoothAvailabilityLabelText
        {
            get { return GetAvailabilityLabelText(_settings.Service.IsBluetoothEnabled); }
        }

        public NColor BluetoothAvailabilityLabelTextColor
        {
            get { return GetAvailabilityLabelTextColor(_settings.Service.IsBluetoothEnabled); }
        }

        public string CellularAvailabilityLabelText
        {
            get { return GetAvailabilityLabelText(_settings.Service.IsCellularEnabled); }
        }

        public NColor CellularAvailabilityLabelTextColor
        {
            get { return GetAvailabilityLabelTextColor(_settings.Service.IsCellularEnabled); }
        }

        public string GpsAvailabilityLabelText
        {
            get { return GetAvailabilityLabelText(_settings.Service.IsGpsEnabled); }
        }

        public NColor GpsAvailabilityLabelTextColor
        {
            get { return GetAvailabilityLabelTextColor(_settings.Service.IsGpsEnabled); }
        }

        public string QualityLabelText
        {
            get
            {
                // Each listed quality level maps to its localized word, and any value not listed
                // falls through to the unavailable text.
                switch (_settings.Service.Quality)
                {
                    case LocationDiagnosticsQuality.VeryGood:
                        return _settings.I18nService.DiagnosticsVeryGood;
                    case LocationDiagnosticsQuality.Good:
                        return _settings.I18nService.DiagnosticsGood;
                    case LocationDiagnosticsQuality.Poor:
                        return _settings.I18nService.DiagnosticsPoor;
                    case LocationDiagnosticsQuality.VeryPoor:
                        return _settings.I18nService.DiagnosticsVeryPoor;
                    default:
                        return _settings.I18nService.DiagnosticsUnavailable;
                }
            }
        }

        public NColor QualityLabelTextColor
        {
            // Uses the same level-to-color mapping as the accuracy and timestamp colors, through
            // GetColor.
            get { return GetColor(_settings.Service.Quality); }
        }

        public string TimestampLabelText
        {
            get
            {
                // A null timestamp shows a dash. Otherwise the value is converted to the system's
                // local time and shown on a 12-hour clock without the date: for example, a local
                // time of 14:05:09 becomes "2:05:09 PM" under an English culture.
                var timestamp = _settings.Service.Timestamp;
                if (timestamp == null)
                    return "-";
                return Culture.Current($"{timestamp.Value.ToLocalTime():h:mm:ss tt}");
            }
        }

        public NColor TimestampLabelTextColor
        {
            get { return GetColor(_settings.Service.TimestampQuality); }
        }

        public string WifiAvailabilityLabelText
        {
            get { return GetAvailabilityLabelText(_settings.Service.IsWifiEnabled); }
        }

        public NColor WifiAvailabilityLabelTextColor
        {
            get { return GetAvailabilityLabelTextColor(_settings.Service.IsWifiEnabled); }
        }

        /// <summary>
        /// These section and cell captions come straight from the i18n service and, unlike the
        /// values above, have no Link in the constructor.
        /// </summary>
        public string SectionLocationLabelText
        {
            get { return _settings.I18nService.SectionDiagnosticsLocation; }
        }

        public string DiagnosticsCellStatusLabelText
        {
            get { return _settings.I18nService.DiagnosticsCellStatus; }
        }

        public string DiagnosticsCellAccuracyLabelText
        {
            get { return _settings.I18nService.DiagnosticsCellAccuracy; }
        }

        public string DiagnosticsCellLocalLabelText
        {
            get { return _settings.I18nService.DiagnosticsCellLocalTime; }
        }

        public string DiagnosticsCellGPSLabelText
        {
            get { return _settings.I18nService.DiagnosticsCellGPS; }
        }

        public string DiagnosticsCellCellularLabelText
        {
            get { return _settings.I18nService.DiagnosticsCellCellular; }
        }

        public string DiagnosticsCellWifiLabelText
        {
            get { return _settings.I18nService.DiagnosticsCellWifi; }
        }

        public string DiagnosticsCellBTLabelText
        {
            get { return _settings.I18nService.DiagnosticsCellBluetooth; }
        }

        /// <summary>
        /// Maps a three-state flag: true gives the ready text, false gives the unavailable text,
        /// and null falls through to the check text.
        /// </summary>
        private string GetAvailabilityLabelText(bool? value)
        {
            if (value != null)
            {
                if (value.Value) return _settings.I18nService.DiagnosticsReady;
                if (value == false) return _settings.I18nService.DiagnosticsUnavailable;
            }

            return _settings.I18nService.DiagnosticsCheck;
        }

        /// <summary>
        /// Uses the same three-way split as the text helper, so a flag's color matches its wording:
        /// true maps to yes, false to no, and null to check.
        /// </summary>
        private NColor GetAvailabilityLabelTextColor(bool? value)
        {
            if (value != null)
            {
                if (value.Value) return _settings.ColorService.DiagnosticsYes;
                if (value == false) return _settings.ColorService.DiagnosticsNo;
            }

            return _settings.ColorService.DiagnosticsCheck;
        }

        /// <summary>
        /// Shared by the quality, accuracy and timestamp colors. The case order mirrors
        /// QualityLabelText so that a level's color and word stay in step, and any unlisted level
        /// gets the unavailable color.
        /// </summary>
        private NColor GetColor(LocationDiagnosticsQuality color)
        {
            switch (color)
            {
                case LocationDiagnosticsQuality.VeryGood:
                    return _settings.ColorService.DiagnosticsVeryGood;
                case LocationDiagnosticsQuality.Good:
                    return _settings.ColorService.DiagnosticsGood;
                case LocationDiagnosticsQuality.Poor:
                    return _settings.ColorService.DiagnosticsPoor;
                case LocationDiagnosticsQuality.VeryPoor:
                    return _settings.ColorService.DiagnosticsVeryPoor;
                default:
                    return _settings.ColorService.DiagnosticsUnavailable;
            }
        }
    }
}
