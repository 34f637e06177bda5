/*
 * Turns the safe zone features reported by the safe zone service's transition monitor into app
 * settings: URLs, alert button texts, check-in and low battery flags, and banner and splash
 * images. The values are computed on each read from the monitor's transitions. The constructor
 * uses Link to tie each computed property to the monitor property it reads ("All", "Inside",
 * "Nearest" or "NearestInside"), and uses Subscribe so a change to "All" reloads both images. The
 * two image properties are the only stored state; they are set asynchronously through Set and fall
 * back to built-in images. Flags that span several zones combine per-zone values with Any, All or
 * AllNotEmpty, so each flag has its own rule for mixed and empty input.
 */
using System;
using System.Linq;
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Drawing;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Alerts.Protocol;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.SafeZone.Core.Application;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.SafeZone.SafeZoneApp.Protocol;
using SolteLio.SafeZone.Tips.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Telephony;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <summary>
    /// Applies the aspect by name pattern: to members whose names end in Async, on parameters named
    /// cancellationToken or asyncOptions.
    /// </summary>
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public class SafeZoneAppSafeZoneFeatureService
        : Service, ISafeZoneAppSafeZoneFeatureService, IIncapacityDetectionFeaturesService, ILowBatteryDetectionFeatureService
    {
        /// <summary>
        /// Result of AsSealed on the constructor argument; every service, image source and string
        /// used below comes from it.
        /// </summary>
        private readonly SafeZoneAppSafeZoneFeatureServiceSettings _settings;

        /// <summary>
        /// Backing field for BannerImage, written only through Set in the private setter.
        /// </summary>
        private NImage _bannerImage;

        /// <summary>
        /// Backing field for SplashImage, written only through Set in the private setter.
        /// </summary>
        private NImage _splashImage;
        /// <summary>
        /// Read from EmergencyNumbers.Current on every access, so button texts use whatever numbers
        /// are current when they are built.
        /// </summary>
        private static string CurrentMedicalEmergencyNumber => EmergencyNumbers.Current.Medical;
        private static string CurrentPoliceEmergencyNumber => EmergencyNumbers.Current.Police;

        /// <summary>
        /// Counts each safe zone once, however many transitions name it. Returns true if any zone's
        /// alert feature for the type is both not disabled and global. A missing IsDisabled counts
        /// as enabled, but a missing IsGlobal counts as not global. With no transitions the result
        /// is false.
        /// </summary>
        private static bool IsGlobalAlertsEnabledFor(string type, ISafeZoneTransitionMonitor monitor)
        {
            return monitor.All.Distinct(x => x.SafeZone.Id).Any(
                x =>
                {
                    var feature = x.SafeZone.Feature(XSafeZoneAlertFeatureNames.Get(type));
                    return
                        XSafeZoneFeatureFields.IsDisabled.GetValueOrDefault(feature) != true
                        && XSafeZoneAlertFeatureFields.IsGlobal.GetValueOrDefault(feature) == true;
                });
        }

        [Preserve]
        public SafeZoneAppSafeZoneFeatureService([NotNull] SafeZoneAppSafeZoneFeatureServiceSettings settings)
        {
            // Set before the later lines read _settings.
            _settings = settings.AsSealed();

            // Gives BannerImage the default title image before anything is loaded; the
            // RefreshImages call at the end may replace it.
            BannerImage = _settings.ImageService.SafeZoneTitle;

            // A change to the monitor's "All" reruns RefreshImages, which reads BannerUrl and
            // SplashUrl again.
            Subscribe(_settings.SafeZoneService.TransitionMonitor, x => "All", RefreshImages);
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(BannerUrl));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(BusesUrl));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(SplashUrl));
            // InformationUrl reads only zones the user is inside, so it is linked to "Inside" and
            // not to "All".
            Link(_settings.SafeZoneService.TransitionMonitor, x => "Inside", nameof(InformationUrl));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(OutsideZoneInformationUrl));

            // GetButtonText reads NearestInside and falls back to Nearest, so each button text is
            // linked to both monitor properties.
            Link(_settings.SafeZoneService.TransitionMonitor, x => "Nearest", nameof(EmergencyButtonText));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "Nearest", nameof(FirstAidButtonText));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "Nearest", nameof(HelpButtonText));

            Link(_settings.SafeZoneService.TransitionMonitor, x => "NearestInside", nameof(EmergencyButtonText));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "NearestInside", nameof(FirstAidButtonText));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "NearestInside", nameof(HelpButtonText));

            // Each property linked from here down reads values from all zones, so it depends on
            // "All".
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(TipReportingFeatureName));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(ActionButton1Mode));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(IsAutoCheckInForced));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(IsAutoCheckInDefault));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(IsDemandCheckInForced));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(IsEulaSuppressed));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(IsTipReportingDisabled));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(IsSupportDisabled));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(IsSignOutDisabled));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(IsAddOrganizationDisabled));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(IncapacityDetectionServerModes));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(IsLowBatteryDetectionEnabled));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(LowBatteryDetectionAlertThreshold));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(LowBatteryDetectionNotifyThreshold));
            Link(_settings.SafeZoneService.TransitionMonitor, x => "All", nameof(IsWellbeingAssistanceDisabled));

            // Loads the images once from the current state, after the subscription above is in
            // place.
            RefreshImages();
        }

        public NImage SplashImage
        {
            get => Get(ref _splashImage);
            private set => Set(ref _splashImage, value);
        }

        /// <summary>
        /// Builds the text for one alert button. Inside a zone it reads the region-or-zone feature
        /// of the nearest inside zone. Outside all zones it returns null unless some zone marks the
        /// alert as global, and then reads the nearest zone's own feature. For example, for type
        /// "help" outside every zone, with one zone's help feature global and the nearest zone's
        /// mode "emergency", the result is AlertCallEmergencyButton formatted with the police
        /// number.
        /// </summary>
        private string GetButtonText(string type, ISafeZoneTransitionMonitor monitor)
        {
            var name = XSafeZoneAppAlertFeatureNames.FromAlertType(type);

            var inside = monitor.NearestInside;
            if (inside == null)
            {
                if (!IsGlobalAlertsEnabledFor(type, monitor))
                {
                    return null;
                }

                var x = monitor.Nearest;
                if (SafeZoneService.GetSafeZoneFeatureFieldValue<string>(name, XSafeZoneAppAlertFeatureFields.Mode, x) == "emergency")
                {
                    // Only "firstaid" uses the medical number; "duress" and "help" both use the
                    // police number.
                    return _settings.I18nService.AlertCallEmergencyButton.FormatInvariant(type == "firstaid" ? CurrentMedicalEmergencyNumber : CurrentPoliceEmergencyNumber);
                }

                // Null if the nearest zone sets no short button text.
                return SafeZoneService.GetSafeZoneFeatureFieldValue<string>(name, XSafeZoneAppAlertFeatureFields.ButtonTextShort, x);
            }
            else
            {
                if (SafeZoneService.GetRegionOrSafeZoneFeatureFieldValue<string>(name, XSafeZoneAppAlertFeatureFields.Mode, inside) == "emergency")
                {
                    return _settings.I18nService.AlertCallEmergencyButton.FormatInvariant(type == "firstaid" ? CurrentMedicalEmergencyNumber : CurrentPoliceEmergencyNumber);
                }

                return SafeZoneService.GetRegionOrSafeZoneFeatureFieldValue<string>(name, XSafeZoneAppAlertFeatureFields.ButtonTextShort, inside);
            }
        }

        /// <summary>
        /// Reads the URL before the await, so the log message names the URL that was requested.
        /// Because the method is async void, nothing awaits it and no caller can see an exception,
        /// so failures are caught here.
        /// </summary>
        private async void RefreshBannerImage()
        {
            var url = BannerUrl;
            try
            {
                if (url != null)
                {
                    BannerImage = await _settings.ImageCacheService.GetImageAsync(url);
                }
                else
                {
                    // With no banner URL set in the nearest zone, the default title image is
                    // shown.
                    BannerImage = _settings.ImageService.SafeZoneTitle;
                }
            }
            catch (Exception x)
            {
                Tracer.For(this).With(x).Error($"Failed to retrieve banner image from '{url}'.");
                // On any failure the default title image replaces whatever banner was shown.
                BannerImage = _settings.ImageService.SafeZoneTitle;
            }
        }

        /// <summary>
        /// Both loads start and this returns without waiting for either.
        /// </summary>
        private void RefreshImages()
        {
            RefreshBannerImage();
            RefreshSplashImage();
        }

        /// <summary>
        /// Follows the same pattern as RefreshBannerImage, but uses SplashUrl and falls back to
        /// LaunchImage.
        /// </summary>
        private async void RefreshSplashImage()
        {
            var url = SplashUrl;
            try
            {
                if (url != null)
                {
                    SplashImage = await _settings.ImageCacheService.GetImageAsync(url);
                }
                else
                {
                    SplashImage = _settings.ImageService.LaunchImage;
                }
            }
            catch (Exception x)
            {
                Tracer.For(this).With(x).Error($"Failed to retrieve splash image from '{url}'.");
                SplashImage = _settings.ImageService.LaunchImage;
            }
        }

        public NImage BannerImage
        {
            get => Get(ref _bannerImage);
            private set => Set(ref _bannerImage, value);
        }

        /// <summary>
        /// Taken from the nearest zone, reading its region value or zone value; null when neither
        /// is set.
        /// </summary>
        public Uri BannerUrl => _settings.SafeZoneService.GetRegionOrSafeZoneFeatureFieldValueFromNearest<Uri>(XSafeZoneAppWhiteLabellingFeatureNames.Name, XSafeZoneAppWhiteLabellingFeatureFields.BannerUrl);
        public Uri BusesUrl => _settings.SafeZoneService.GetRegionOrSafeZoneFeatureFieldValueFromNearest<Uri>(XSafeZoneAppBusesFeatureNames.Name, XSafeZoneAppBusesFeatureFields.Url);
        /// <summary>
        /// Unlike BannerUrl, this takes the first value found across all zones, not only from the
        /// nearest zone.
        /// </summary>
        public Uri SplashUrl => _settings.SafeZoneService.GetFirstRegionOrSafeZoneFeatureFieldValueFromAll<Uri>(XSafeZoneAppWhiteLabellingFeatureNames.Name, XSafeZoneAppWhiteLabellingFeatureFields.SplashUrl);
        /// <summary>
        /// Only zones the user is inside are read; OutsideZoneInformationUrl covers the nearest
        /// zone instead.
        /// </summary>
        public Uri InformationUrl => _settings.SafeZoneService.GetFirstRegionOrSafeZoneFeatureFieldValueFromInside<Uri>(XSafeZoneAppInformationFeatureNames.Name, XSafeZoneAppInformationFeatureFields.InRegionUrl);
        public Uri WellBeingUrl => _settings.SafeZoneService.GetFirstRegionOrSafeZoneFeatureFieldValueFromAll<Uri>(XSafeZoneAppFeatureNames.Name, XSafeZoneAppFeatureFields.ActionButton1WellBeingUrl);
        public Uri OutsideZoneInformationUrl => _settings.SafeZoneService.GetRegionOrSafeZoneFeatureFieldValueFromNearest<Uri>(XSafeZoneAppInformationFeatureNames.Name, XSafeZoneAppInformationFeatureFields.OutOfRegionUrl);
        public string EmergencyButtonText => GetButtonText("duress", _settings.SafeZoneService.TransitionMonitor);
        public string FirstAidButtonText => GetButtonText("firstaid", _settings.SafeZoneService.TransitionMonitor);
        public string HelpButtonText => GetButtonText("help", _settings.SafeZoneService.TransitionMonitor);
        public string TipReportingFeatureName => _settings.SafeZoneService.GetFirstSafeZoneFeatureFieldValueFromAll<string>(XSafeZoneTipNames.Namespace, XSafeZoneTipFeatureFields.FeatureName);
        /// <summary>
        /// Falls back to "torch" when no zone sets a mode id.
        /// </summary>
        public string ActionButton1Mode => _settings.SafeZoneService.GetFirstSafeZoneFeatureFieldValueFromAll<XStringId>(XSafeZoneAppFeatureNames.Name, XSafeZoneAppFeatureFields.ActionButton1ModeId)?.ToString() ?? "torch";

        /// <summary>
        /// True if at least one zone sets the field to true; false and missing values are ignored,
        /// and with no zones the result is false.
        /// </summary>
        public bool IsAutoCheckInForced =>
            _settings.SafeZoneService.GetAllSafeZoneFeatureFieldValuesFromAll<bool?>(XSafeZoneCheckInNames.ControlledNamespace, XSafeZoneCheckInControlledFeatureFields.IsAutoForced).Any(x => x == true);

        public bool IsAutoCheckInDefault =>
            _settings.SafeZoneService.GetAllSafeZoneFeatureFieldValuesFromAll<bool?>(XSafeZoneCheckInNames.ControlledNamespace, XSafeZoneCheckInControlledFeatureFields.IsAutoDefault).Any(x => x == true);

        public bool IsDemandCheckInForced =>
            _settings.SafeZoneService.GetAllSafeZoneFeatureFieldValuesFromAll<bool?>(XSafeZoneCheckInNames.ControlledNamespace, XSafeZoneCheckInControlledFeatureFields.IsDemandForced).Any(x => x == true);

        /// <summary>
        /// Uses SolteLio.Linq's AllNotEmpty instead of the standard All used by
        /// IsTipReportingDisabled.
        /// </summary>
        public bool IsEulaSuppressed =>
            _settings.SafeZoneService.GetAllSafeZoneFeatureFieldValuesFromAll<bool?>(XSafeZoneUserFeatureNames.Eula, XSafeZoneFeatureFields.IsDisabled).AllNotEmpty(x => x == true);

        /// <summary>
        /// Standard All returns true for an empty sequence, so with no zones tip reporting counts
        /// as disabled. A zone that leaves the field unset keeps it enabled.
        /// </summary>
        public bool IsTipReportingDisabled =>
            _settings.SafeZoneService.GetAllSafeZoneFeatureFieldValuesFromAll<bool?>(XSafeZoneTipNames.Namespace, XSafeZoneFeatureFields.IsDisabled).All(x => x == true);

        public bool IsSupportDisabled => _settings.SafeZoneService.GetAllSafeZoneFeatureFieldValuesFromAll<bool?>(XSafeZoneSupportFeatureNames.Name, XSafeZoneSupportFeatureFields.SafeZoneAppDisabled).AllNotEmpty(x => x == true);

        public bool IsSignOutDisabled => _settings.SafeZoneService.GetAllSafeZoneFeatureFieldValuesFromAll<bool?>(XSafeZoneAppSignOutFeatureNames.Name, XSafeZoneFeatureFields.IsDisabled).AllNotEmpty(x => x == true);

        public bool IsAddOrganizationDisabled => _settings.SafeZoneService.GetAllSafeZoneFeatureFieldValuesFromAll<bool?>(XSafeZoneAppAddOrganizationFeatureNames.Name, XSafeZoneFeatureFields.IsDisabled).AllNotEmpty(x => x == true);

        /// <summary>
        /// Checks zones in monitor order, each once, and returns the first one that sets a tip
        /// category. That zone's id is returned as Server, and a missing category text becomes an
        /// empty string. Null if no zone sets a category.
        /// </summary>
        public (XServerId Server, XStringId Category, string CategoryText)? ActionButton1PreselectedTip
        {
            get
            {
                foreach (var transition in _settings.SafeZoneService.TransitionMonitor.All.Distinct(x => x.SafeZone.Id))
                {
                    var server = transition.SafeZone.Id;
                    var category = SafeZoneService.GetSafeZoneFeatureFieldValue<XStringId>(
                        XSafeZoneAppFeatureNames.Name,
                        XSafeZoneAppFeatureFields.ActionButton1PreselectedTipCategory,
                        transition);
                    var categoryText = SafeZoneService.GetSafeZoneFeatureFieldValue<string>(
                        XSafeZoneAppFeatureNames.Name,
                        XSafeZoneAppFeatureFields.ActionButton1PreselectedTipCategoryText,
                        transition);
                    if (category != null)
                    {
                        return (server, category, categoryText ?? string.Empty);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// The modes are built fresh from the safe zone service on each read.
        /// </summary>
        public IIncapacityDetectionServerModes IncapacityDetectionServerModes =>
            Applications.Services.IncapacityDetectionServerModes.FromSafeZoneService(_settings.SafeZoneService);

        /// <summary>
        /// True if any zone enables detection, with the same Any rule as IsAutoCheckInForced.
        /// </summary>
        public bool IsLowBatteryDetectionEnabled =>
            _settings.SafeZoneService.GetAllSafeZoneFeatureFieldValuesFromAll<bool?>(XSafeZoneCheckInNames.Namespace, XSafeZoneCheckInLowBatteryFeatureFields.IsLowBatteryDetectionEnabled).Any(x => x == true);

        /// <summary>
        /// The first value found across all zones, with no merging;
        /// LowBatteryDetectionNotifyThreshold is read the same way.
        /// </summary>
        public int? LowBatteryDetectionAlertThreshold => _settings.SafeZoneService.GetFirstSafeZoneFeatureFieldValueFromAll<int?>(XSafeZoneCheckInNames.Namespace,
                                                                                                                                  XSafeZoneCheckInLowBatteryFeatureFields.LowBatteryAlertThreshold);

        public int? LowBatteryDetectionNotifyThreshold => _settings.SafeZoneService.GetFirstSafeZoneFeatureFieldValueFromAll<int?>(XSafeZoneCheckInNames.Namespace,
                                                                                                                                   XSafeZoneCheckInLowBatteryFeatureFields.LowBatteryNotifyThreshold);

        /// <summary>
        /// Like IsTipReportingDisabled, uses standard All, so it is true when no zone reports the
        /// feature.
        /// </summary>
        public bool IsWellbeingAssistanceDisabled =>
            _settings.SafeZoneService.GetAllSafeZoneFeatureFieldValuesFromAll<bool?>(XSafeZoneAppWellBeingFeatureNames.Name, XSafeZoneFeatureFields.IsDisabled)
                .All(x => x == true);
    }
}
