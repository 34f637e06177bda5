/*
 * Builds the AlertSettings that describe how an alert of a given type is raised: its mode, phone
 * numbers, responder term, timeouts, test and auto-call flags, and user note. For ordinary types,
 * Create finds the user's safe zone through the transition monitor and reads alert-type feature
 * fields, with region floor taking precedence over region and region over safe zone. Police and
 * ambulance get fixed emergency-call settings instead. Separate factory methods cover alert
 * devices, escalated check-ins, responder duress and watches. UpdateForLocation rebuilds settings
 * for the current location while keeping most values of an existing alert.
 */
using System;
using System.Linq;
using SolteLio.Collections.Generic;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.Alerts.Protocol;
using SolteLio.SafeZone.AlertDevices;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.SafeZone.Core.Application;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.SafeZone.SafeZoneApp.Protocol;
using SolteLio.Telephony;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

// ReSharper disable once CheckNamespace
namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Apart from _settings, which supplies the safe zone, check-in and settings services, the
    /// class keeps no instance state. Each call therefore recomputes its result from the current
    /// location and check-in state.
    /// </summary>
    [CancelAsync]
    public class AlertSettingsService : Service, IAlertSettingsService
    {
        /// <summary>
        /// These are the lower and upper limits passed to Bound for each timeout that Create reads
        /// from configuration, in seconds: acknowledge 30–120, auto-call delay 0–60, location
        /// 10–60, recommend-emergency 5–60 and send 10–60.
        /// </summary>
        private static readonly TimeSpan MaxAcknowledgeTimeout = TimeSpan.FromSeconds(120);
        private static readonly TimeSpan MaxAutoCallDelay = TimeSpan.FromSeconds(60);
        private static readonly TimeSpan MaxLocationTimeout = TimeSpan.FromSeconds(60);
        private static readonly TimeSpan MaxRecommendEmergencyTimeout = TimeSpan.FromSeconds(60);
        private static readonly TimeSpan MaxSendTimeout = TimeSpan.FromSeconds(60);
        private static readonly TimeSpan MinAcknowledgeTimeout = TimeSpan.FromSeconds(30);
        private static readonly TimeSpan MinAutoCallDelay = TimeSpan.Zero;
        private static readonly TimeSpan MinLocationTimeout = TimeSpan.FromSeconds(10);
        private static readonly TimeSpan MinRecommendEmergencyTimeout = TimeSpan.FromSeconds(5);
        private static readonly TimeSpan MinSendTimeout = TimeSpan.FromSeconds(10);

        /// <summary>
        /// These read EmergencyNumbers.Current on every access, so each new AlertSettings picks up
        /// the numbers current at that moment.
        /// </summary>
        private static string CurrentMedicalEmergencyNumber => EmergencyNumbers.Current.Medical;

        private static string CurrentPoliceEmergencyNumber => EmergencyNumbers.Current.Police;

        private readonly AlertSettingsServiceSettings _settings;

        /// <summary>
        /// Builds the fixed settings for the police and ambulance types. Ambulance gets the medical
        /// emergency number and every other type the police number. Recommend-emergency and
        /// auto-call are off with their defaults, global emergency alerts are allowed, and no phone
        /// number, responder term or Trigger is set. Only the user note depends on state, through
        /// GetUserNoteForAlert.
        /// </summary>
        private AlertSettings CreateEmergencyCallAlertSettings(string type)
        {
            return new AlertSettings
            {
                // Alert Settings
                Type = type,
                IsTest = false,

                // Configuration
                Mode = "alert",
                PhoneNumber = string.Empty,
                EmergencyNumber = type == "ambulance"
                    ? CurrentMedicalEmergencyNumber
                    : CurrentPoliceEmergencyNumber,
                ResponderTerm = string.Empty,
                ShouldRecommendEmergency = false,
                RecommendEmergencyTimeout = AlertSettings.DefaultRecommendEmergencyTimeout,
                ShouldAutoCall = false,
                AutoCallDelay = AlertSettings.DefaultAutoCallDelay,
                CanRaiseGlobalEmergencyAlert = true,
                UserNote = GetUserNoteForAlert(_settings.CheckInService.UserNote)
            }.AsSealed();
        }

        /// <summary>
        /// Resolves a nullable boolean field from region floor, then region, then safe zone, and
        /// the first non-null value wins. If all three are null, including when every feature is
        /// null, the result is false, so an unset field means off. Example: floor null, region
        /// false and safe zone true gives false.
        /// </summary>
        private static bool Get(XDataField<bool?> field, XSafeZoneFeature regionFloorFeature,
            XSafeZoneFeature regionFeature, XSafeZoneFeature safeZoneFeature)
        {
            var result = (field.GetValueOrDefault(regionFloorFeature) ??
                          field.GetValueOrDefault(regionFeature) ??
                          field.GetValueOrDefault(safeZoneFeature)) == true;

            return result;
        }

        /// <summary>
        /// Applies the same floor, region, safe zone precedence to reference-typed fields. It
        /// returns null when none of the three features holds a value, so callers supply their own
        /// defaults.
        /// </summary>
        private static T Get<T>(XDataField<T> field, XSafeZoneFeature regionFloorFeature, XSafeZoneFeature regionFeature,
            XSafeZoneFeature safeZoneFeature)
            where T : class
        {
            var result = field.GetValueOrDefault(regionFloorFeature) ??
                         field.GetValueOrDefault(regionFeature) ??
                         field.GetValueOrDefault(safeZoneFeature);

            return result;
        }

        /// <summary>
        /// This nullable value-type variant is used for the timeout seconds. A null result tells
        /// Create to keep the AlertSettings default.
        /// </summary>
        private static T? Get<T>(XDataField<T?> field, XSafeZoneFeature regionFloorFeature,
            XSafeZoneFeature regionFeature,
            XSafeZoneFeature safeZoneFeature)
            where T : struct
        {
            var result = field.GetValueOrDefault(regionFloorFeature) ??
                         field.GetValueOrDefault(regionFeature) ??
                         field.GetValueOrDefault(safeZoneFeature);

            return result;
        }

        /// <summary>
        /// Reads a config field from the region floor, then the region, then the safe zone's Config
        /// object. The null-conditional lets a missing safe zone fall through to a null result.
        /// </summary>
        private static T Get<T>(XDataField<T> field, XSafeZoneRegionFloor regionFloor, XSafeZoneRegion region,
            XSafeZone safeZone)
            where T : class
        {
            var result = field.GetValueOrDefault(regionFloor) ??
                         field.GetValueOrDefault(region) ??
                         field.GetValueOrDefault(safeZone?.Config);
            return result;
        }

        /// <summary>
        /// Returns true when any safe zone known to the monitor, counted once per safe zone id, has
        /// the feature for this alert type not explicitly disabled and IsGlobal set to true. A
        /// missing IsDisabled value counts as enabled and a missing IsGlobal as not global. With no
        /// monitored safe zones the result is false.
        /// </summary>
        private static bool IsGlobalAlertsEnabledFor(string type, ISafeZoneTransitionMonitor monitor)
        {
            var result = monitor.All
                .Distinct(x => x.SafeZone.Id)
                .Any(x =>
                {
                    XSafeZoneFeature safeZoneUserAlertTypeFeature =
                        x.SafeZone.Feature(XSafeZoneAlertFeatureNames.Get(type));

                    // If the alert type is disabled, that means global alerts are also disabled, otherwise our feature is enabled.
                    return XSafeZoneFeatureFields.IsDisabled.GetValueOrDefault(safeZoneUserAlertTypeFeature) != true &&
                           XSafeZoneAlertFeatureFields.IsGlobal.GetValueOrDefault(safeZoneUserAlertTypeFeature) == true
                        ;
                });

            return result;
        }

        [Preserve]
        public AlertSettingsService([NotNull] AlertSettingsServiceSettings settings)
        {
            // The settings are kept for the service's lifetime and supply the SafeZoneService,
            // CheckInService and SettingsService used by the factory methods.
            _settings = settings.AsSealed();
        }

        public AlertSettings Create([NotEmpty] string type)
        {
            var transitionMonitor = _settings.SafeZoneService.TransitionMonitor;

            // Police and ambulance skip every location lookup and return the fixed emergency-call
            // settings; every other type continues below.
            if (type == "police" || type == "ambulance")
            {
                var result = CreateEmergencyCallAlertSettings(type);

                return result;
            }
            else
            {
                // This is computed before choosing a location because it decides whether an alert
                // raised outside every safe zone still uses a safe zone's configuration.
                var isGlobalAlertsEnabled = IsGlobalAlertsEnabledFor(type, transitionMonitor);

                var overall = false;

                var nearest = transitionMonitor.NearestInside;

                // Outside every safe zone, a type that is global somewhere uses the nearest safe
                // zone and sets overall, so only its safe zone-level feature is consulted below.
                // Otherwise nearest stays null, all three features become null and every field
                // falls back to its default.
                if (nearest == null)
                {
                    if (isGlobalAlertsEnabled)
                    {
                        nearest = transitionMonitor.Nearest;

                        overall = true;
                    }
                }

                // Get the feature name for this alert type
                XStringId safeZoneAppAlertTypeFeatureName = XSafeZoneAppAlertFeatureNames.FromAlertType(type);

                // ReSharper disable once PossibleUnintendedReferenceComparison
                XSafeZoneFeature regionFloorSafeZoneAppAlertTypeFeature = overall
                    ? null
                    : safeZoneAppAlertTypeFeatureName == null
                        ? null
                        : nearest?.RegionFloor?.Feature(safeZoneAppAlertTypeFeatureName);

                // ReSharper disable once PossibleUnintendedReferenceComparison
                XSafeZoneFeature regionSafeZoneAppAlertTypeFeature = overall
                    ? null
                    : safeZoneAppAlertTypeFeatureName == null
                        ? null
                        : nearest?.Region.Feature(safeZoneAppAlertTypeFeatureName);

                // ReSharper disable once PossibleUnintendedReferenceComparison
                XSafeZoneFeature safeZoneSafeZoneAppAlertTypeFeature =
                    safeZoneAppAlertTypeFeatureName == null
                        ? null
                        : nearest?.SafeZone.Feature(safeZoneAppAlertTypeFeatureName);

                // Duress alerts are never marked as test; other types are test alerts whenever the
                // user is inside a test region.
                var isTest = type != "duress" && transitionMonitor.IsInsideTestRegion;

                // Mode falls back to "alert" when no level configures it.
                var mode = Get(XSafeZoneAppAlertFeatureFields.Mode, regionFloorSafeZoneAppAlertTypeFeature,
                    regionSafeZoneAppAlertTypeFeature, safeZoneSafeZoneAppAlertTypeFeature) ?? "alert";

                // Get the phone field for the alert type
                var phoneField = XSafeZoneAppAlertFeatureFields.GetPhone(type);

                // The phone field depends on the alert type, and the number stays null when no
                // level sets it.
                var phoneNumber = Get(phoneField, regionFloorSafeZoneAppAlertTypeFeature,
                    regionSafeZoneAppAlertTypeFeature, safeZoneSafeZoneAppAlertTypeFeature);

                // The responder term comes from config fields rather than the alert-type feature,
                // and it is the medical term only for firstaid. It ignores the overall flag, so it
                // still consults nearest's floor and region. When nearest is null every argument
                // is null and the term is null.
                var responderTerm = type == "firstaid"
                    ? Get(XSafeZoneConfigFields.MedicalResponderTerm, nearest?.RegionFloor, nearest?.Region,
                        nearest?.SafeZone)
                    : Get(XSafeZoneConfigFields.SecurityResponderTerm, nearest?.RegionFloor, nearest?.Region,
                        nearest?.SafeZone);

                // These flags use the boolean overload, so an unset value means false. The timeout
                // seconds below use the nullable overload and stay null when unset.
                var shouldRecommendEmergency = Get(XSafeZoneAppAlertFeatureFields.RecommendEmergency,
                    regionFloorSafeZoneAppAlertTypeFeature, regionSafeZoneAppAlertTypeFeature,
                    safeZoneSafeZoneAppAlertTypeFeature);
                var recommendEmergencyTimeoutSeconds = Get(XSafeZoneAppAlertFeatureFields.RecommendEmergencyTimeout,
                    regionFloorSafeZoneAppAlertTypeFeature, regionSafeZoneAppAlertTypeFeature,
                    safeZoneSafeZoneAppAlertTypeFeature);

                var shouldAutoCall = Get(XSafeZoneAppAlertFeatureFields.AutoCall,
                    regionFloorSafeZoneAppAlertTypeFeature, regionSafeZoneAppAlertTypeFeature,
                    safeZoneSafeZoneAppAlertTypeFeature);
                var autoCallDelaySeconds = Get(XSafeZoneAppAlertFeatureFields.AutoCallDelay,
                    regionFloorSafeZoneAppAlertTypeFeature, regionSafeZoneAppAlertTypeFeature,
                    safeZoneSafeZoneAppAlertTypeFeature);

                var locationTimeoutInSeconds = Get(XSafeZoneAppAlertFeatureFields.LocationTimeout,
                    regionFloorSafeZoneAppAlertTypeFeature, regionSafeZoneAppAlertTypeFeature,
                    safeZoneSafeZoneAppAlertTypeFeature);
                var sendTimeoutInSeconds = Get(XSafeZoneAppAlertFeatureFields.SendTimeout,
                    regionFloorSafeZoneAppAlertTypeFeature, regionSafeZoneAppAlertTypeFeature,
                    safeZoneSafeZoneAppAlertTypeFeature);
                var acknowledgeTimeoutInSeconds = Get(XSafeZoneAppAlertFeatureFields.AcknowledgeTimeout,
                    regionFloorSafeZoneAppAlertTypeFeature, regionSafeZoneAppAlertTypeFeature,
                    safeZoneSafeZoneAppAlertTypeFeature);

                // Each timeout starts at the AlertSettings default, is replaced by the configured
                // seconds when present, and then goes through Bound with its Min and Max
                // constants. Example: a configured 90 for the recommend-emergency timeout becomes
                // TimeSpan.FromSeconds(90) and is handed to Bound with the 5 s and 60 s limits.
                var recommendEmergencyTimeout = AlertSettings.DefaultRecommendEmergencyTimeout;
                if (recommendEmergencyTimeoutSeconds.HasValue)
                {
                    recommendEmergencyTimeout = TimeSpan.FromSeconds(recommendEmergencyTimeoutSeconds.Value);
                }

                // The default also passes through Bound, not just configured values.
                recommendEmergencyTimeout = recommendEmergencyTimeout.Bound(MinRecommendEmergencyTimeout,
                    MaxRecommendEmergencyTimeout);

                var autoCallDelay = AlertSettings.DefaultAutoCallDelay;
                if (autoCallDelaySeconds.HasValue)
                {
                    autoCallDelay = TimeSpan.FromSeconds(autoCallDelaySeconds.Value);
                }

                // The auto-call delay's lower limit is TimeSpan.Zero, so a configured 0 reaches
                // Bound unchanged in range.
                autoCallDelay = autoCallDelay.Bound(MinAutoCallDelay, MaxAutoCallDelay);

                var locationTimeout = AlertSettings.DefaultLocationTimeout;
                if (locationTimeoutInSeconds.HasValue)
                {
                    locationTimeout = TimeSpan.FromSeconds(locationTimeoutInSeconds.Value);
                }

                locationTimeout = locationTimeout.Bound(MinLocationTimeout, MaxLocationTimeout);

                var sendTimeout = AlertSettings.DefaultSendTimeout;
                if (sendTimeoutInSeconds.HasValue)
                {
                    sendTimeout = TimeSpan.FromSeconds(sendTimeoutInSeconds.Value);
                }

                sendTimeout = sendTimeout.Bound(MinSendTimeout, MaxSendTimeout);

                var acknowledgeTimeout = AlertSettings.DefaultAcknowledgeTimeout;
                if (acknowledgeTimeoutInSeconds.HasValue)
                {
                    acknowledgeTimeout = TimeSpan.FromSeconds(acknowledgeTimeoutInSeconds.Value);
                }

                acknowledgeTimeout = acknowledgeTimeout.Bound(MinAcknowledgeTimeout, MaxAcknowledgeTimeout);

                // Calculate whether the emergency-call alert type is global.
                // We need this for specific alert types, specifically those that will raise an emergency
                // call setting.
                var emergencyCallAlertType = type == "ambulance" ||
                                             type == "firstaid"
                    ? "ambulance"
                    : "police";

                // Ambulance has already returned above, so here only firstaid maps to the
                // ambulance check and every other type maps to police. The result reports whether
                // that emergency type is global in any monitored safe zone, regardless of where
                // the user is.
                var canRaiseGlobalEmergencyAlert =
                    IsGlobalAlertsEnabledFor(emergencyCallAlertType, transitionMonitor);

                // Unlike the emergency-call path, this sets Trigger to manual along with the
                // location, send and acknowledge timeouts. Auto-call is forced off for test alerts
                // even when configured on, and the emergency number is medical only for firstaid.
                var result = new AlertSettings
                {
                    // Alert Settings
                    Type = type,
                    Trigger = "manual",
                    IsTest = isTest,

                    // Configuration
                    Mode = mode,
                    PhoneNumber = phoneNumber,
                    EmergencyNumber = type == "firstaid"
                        ? CurrentMedicalEmergencyNumber
                        : CurrentPoliceEmergencyNumber,
                    ResponderTerm = responderTerm,
                    ShouldRecommendEmergency = shouldRecommendEmergency,
                    RecommendEmergencyTimeout = recommendEmergencyTimeout,
                    ShouldAutoCall = !isTest && shouldAutoCall,
                    AutoCallDelay = autoCallDelay,
                    CanRaiseGlobalEmergencyAlert = canRaiseGlobalEmergencyAlert,
                    LocationTimeout = locationTimeout,
                    SendTimeout = sendTimeout,
                    AcknowledgeTimeout = acknowledgeTimeout,
                    UserNote = GetUserNoteForAlert(_settings.CheckInService.UserNote)
                }.AsSealed();

                return result;
            }
        }

        /// <summary>
        /// Builds settings for an alert raised from an alert device: always duress, with no
        /// global-alert check. Only the duress phone number comes from configuration. Mode,
        /// emergency number and the disabled recommend and auto-call flags are fixed, their timings
        /// are default(TimeSpan), and the device is attached to the result.
        /// </summary>
        public AlertSettings CreateForAlertDevice(ISafeZoneAlertDevice safeZoneAlertDevice)
        {
            const string type = "duress";

            // Get the safezone transition monitor
            var transitionMonitor = _settings.SafeZoneService.TransitionMonitor;

            // This uses Nearest rather than NearestInside, so a device alert outside every safe
            // zone still picks up the nearest one's duress phone number.
            var nearest = transitionMonitor.Nearest;

            // Get the feature name for this alert type
            XStringId safeZoneAppAlertTypeFeatureName = XSafeZoneAppAlertFeatureNames.FromAlertType(type);

            // ReSharper disable once PossibleUnintendedReferenceComparison
            XSafeZoneFeature regionFloorSafeZoneAppAlertTypeFeature = nearest?.RegionFloor?.Feature(safeZoneAppAlertTypeFeatureName);

            // ReSharper disable once PossibleUnintendedReferenceComparison
            XSafeZoneFeature regionSafeZoneAppAlertTypeFeature = nearest?.Region.Feature(safeZoneAppAlertTypeFeatureName);

            // ReSharper disable once PossibleUnintendedReferenceComparison
            XSafeZoneFeature safeZoneSafeZoneAppAlertTypeFeature = nearest?.SafeZone.Feature(safeZoneAppAlertTypeFeatureName);

            var phoneField = XSafeZoneAppAlertFeatureFields.GetPhone(type);

            var phoneNumber = Get(phoneField, regionFloorSafeZoneAppAlertTypeFeature,
                regionSafeZoneAppAlertTypeFeature, safeZoneSafeZoneAppAlertTypeFeature);

            var result = new AlertSettings
            {
                // Alert Settings
                Type = type,
                Trigger = "manual",
                IsTest = false,

                // Configuration
                Mode = "alert",
                PhoneNumber = phoneNumber,
                EmergencyNumber = CurrentPoliceEmergencyNumber,
                ShouldRecommendEmergency = false,
                RecommendEmergencyTimeout = default(TimeSpan),
                ShouldAutoCall = false,
                AutoCallDelay = default(TimeSpan),
                CanRaiseGlobalEmergencyAlert = false,
                UserNote = GetUserNoteForAlert(_settings.CheckInService.UserNote),
                Device = safeZoneAlertDevice
            }.AsSealed();

            return result;
        }

        /// <summary>
        /// Builds settings for a check-in that has escalated into an alert. The type is checkin,
        /// but the phone number is read from the nearest safe zone's duress feature. The caller's
        /// alertId, trigger and userNote are used as given instead of consulting the check-in
        /// service.
        /// </summary>
        public AlertSettings CreateForEscalatedCheckIn(XGuid? alertId, string trigger, string userNote)
        {
            const string type = "checkin";

            // Get the safezone transition monitor
            var transitionMonitor = _settings.SafeZoneService.TransitionMonitor;

            var nearest = transitionMonitor.Nearest;

            // Get the feature name for this alert type
            XStringId safeZoneAppAlertTypeFeatureName = XSafeZoneAppAlertFeatureNames.FromAlertType("duress");

            // ReSharper disable once PossibleUnintendedReferenceComparison
            XSafeZoneFeature regionFloorSafeZoneAppAlertTypeFeature = nearest?.RegionFloor?.Feature(safeZoneAppAlertTypeFeatureName);

            // ReSharper disable once PossibleUnintendedReferenceComparison
            XSafeZoneFeature regionSafeZoneAppAlertTypeFeature = nearest?.Region.Feature(safeZoneAppAlertTypeFeatureName);

            // ReSharper disable once PossibleUnintendedReferenceComparison
            XSafeZoneFeature safeZoneSafeZoneAppAlertTypeFeature = nearest?.SafeZone.Feature(safeZoneAppAlertTypeFeatureName);

            // This is the duress phone field, matching the duress feature name above rather than
            // the checkin type.
            var phoneField = XSafeZoneAppAlertFeatureFields.GetPhone("duress");

            var phoneNumber = Get(phoneField, regionFloorSafeZoneAppAlertTypeFeature,
                regionSafeZoneAppAlertTypeFeature, safeZoneSafeZoneAppAlertTypeFeature);

            var result = new AlertSettings
            {
                // Alert Settings
                Type = type,
                Trigger = trigger,
                IsTest = false,

                // Configuration
                Mode = "alert",
                PhoneNumber = phoneNumber,
                EmergencyNumber = CurrentPoliceEmergencyNumber,
                ShouldRecommendEmergency = false,
                RecommendEmergencyTimeout = default(TimeSpan),
                ShouldAutoCall = false,
                AutoCallDelay = default(TimeSpan),
                CanRaiseGlobalEmergencyAlert = false,
                AlertId = alertId,
                UserNote = userNote
            }.AsSealed();

            return result;
        }

        /// <summary>
        /// Builds settings for a responder's own duress alert. No safe zone configuration is read.
        /// The only variable part is DevicePhoneNumber, parsed from the stored DeviceMobileNumber
        /// setting, and no user note is set.
        /// </summary>
        public AlertSettings CreateForResponderDuress()
        {
            PhoneNumber devicePhoneNumber = null;

            // Get the device mobile number in the hopes that we can fallback to the user's SIM card
            if (_settings.SettingsService.Provider.TryGetValue("DeviceMobileNumber", out string deviceMobileNumber))
            {
                // Parsing is tried in order: first the number as stored, then with the home
                // carrier's ISO country code when a home carrier exists, then with a leading plus
                // sign. The first success wins. If the setting is missing or empty, or all three
                // attempts fail, DevicePhoneNumber stays null.
                if (!string.IsNullOrEmpty(deviceMobileNumber))
                {
                    if (PhoneNumber.TryParse(deviceMobileNumber, out PhoneNumber result))
                    {
                        devicePhoneNumber = result;
                    }
                    else if (CarrierInfo.Home != null &&
                             PhoneNumber.TryParse(deviceMobileNumber, CarrierInfo.Home.IsoCountryCode, out PhoneNumber result2))
                    {
                        devicePhoneNumber = result2;
                    }
                    else if (PhoneNumber.TryParse("+" + deviceMobileNumber, out PhoneNumber result3))
                    {
                        devicePhoneNumber = result3;
                    }
                }
            }

            return new AlertSettings
            {
                // Alert Settings
                Type = "responder-duress",
                Trigger = "manual",
                IsTest = false,

                // Configuration
                Mode = "alert",
                PhoneNumber = string.Empty,
                EmergencyNumber = CurrentPoliceEmergencyNumber,
                ShouldRecommendEmergency = false,
                RecommendEmergencyTimeout = default(TimeSpan),
                ShouldAutoCall = false,
                AutoCallDelay = default(TimeSpan),
                CanRaiseGlobalEmergencyAlert = false,
                DevicePhoneNumber = devicePhoneNumber
            };
        }

        /// <summary>
        /// Copies type, trigger, test flag, mode, both numbers, responder term and global-alert
        /// permission, but turns recommend-emergency and auto-call off with zero timings. The user
        /// note is recomputed from the current check-in state rather than copied. Location, send
        /// and acknowledge timeouts, alert id and device are not carried over.
        /// </summary>
        public AlertSettings CreateForWatch([NotNull] AlertSettings settings)
        {
            var result = new AlertSettings
            {
                // Alert Settings
                Type = settings.Type,
                Trigger = settings.Trigger,
                IsTest = settings.IsTest,

                // Configuration
                Mode = settings.Mode,
                PhoneNumber = settings.PhoneNumber,
                EmergencyNumber = settings.EmergencyNumber,
                ResponderTerm = settings.ResponderTerm,
                ShouldRecommendEmergency = false,
                RecommendEmergencyTimeout = TimeSpan.Zero,
                ShouldAutoCall = false,
                AutoCallDelay = TimeSpan.Zero,
                CanRaiseGlobalEmergencyAlert = settings.CanRaiseGlobalEmergencyAlert,
                UserNote = GetUserNoteForAlert(_settings.CheckInService.UserNote)
            }.AsSealed();

            return result;
        }

        /// <summary>
        /// Recomputes settings for the user's current location and merges them into an existing
        /// alert. Check-in alerts are rebuilt with their own id, trigger and note. Other types go
        /// through Create, which for police and ambulance returns the fixed emergency-call
        /// settings.
        /// </summary>
        public AlertSettings UpdateForLocation([NotNull] AlertSettings settings)
        {
            AlertSettings newSettings;

            if (settings.Type == "checkin")
            {
                newSettings = CreateForEscalatedCheckIn(settings.AlertId, settings.Trigger,
                    settings.UserNote);
            }
            else
            {
                newSettings = Create(settings.Type);
            }

            // Only three values come from the fresh settings. The emergency number is always
            // taken. The phone number and responder term are taken together, and only when the
            // fresh phone number is non-empty. Example: moving to a zone with no configured phone
            // keeps both the old number and the old term. Everything else, including mode, test
            // flag, timeouts and device, is kept from the original.
            var result = new AlertSettings
            {
                // Alert Settings
                Type = settings.Type,
                Trigger = settings.Trigger,
                IsTest = settings.IsTest,

                // Configuration
                Mode = settings.Mode,
                AlertId = settings.AlertId,
                UserNote = settings.UserNote,
                DevicePhoneNumber = settings.DevicePhoneNumber,
                PhoneNumber =
                            !string.IsNullOrEmpty(newSettings.PhoneNumber)
                ? newSettings.PhoneNumber
                : settings.PhoneNumber,
                ResponderTerm =
                            !string.IsNullOrEmpty(newSettings.PhoneNumber)
                            ? newSettings.ResponderTerm
                            : settings.ResponderTerm,
                EmergencyNumber = newSettings.EmergencyNumber,
                ShouldRecommendEmergency = settings.ShouldRecommendEmergency,
                RecommendEmergencyTimeout = settings.RecommendEmergencyTimeout,
                ShouldAutoCall = settings.ShouldAutoCall,
                AutoCallDelay = settings.AutoCallDelay,
                CanRaiseGlobalEmergencyAlert = settings.CanRaiseGlobalEmergencyAlert,
                AcknowledgeTimeout = settings.AcknowledgeTimeout,
                LocationTimeout = settings.LocationTimeout,
                SendTimeout = settings.SendTimeout,
                Device = settings.Device
            }.AsSealed();

            return result;
        }

        /// <summary>
        /// Attaches the check-in note only while a check-in with a note is active; otherwise alerts
        /// carry no note.
        /// </summary>
        private string GetUserNoteForAlert(string userNote)
        {
            if (!IsCheckInWithNoteActive())
                return null;
            return userNote;
        }
        /// <summary>
        /// A check-in counts as active only when it has an escalate timestamp and its state has
        /// TimedAcknowledgementEnabled or Acknowledging set; both conditions are required.
        /// </summary>
        private bool IsCheckInWithNoteActive()
        {
            return _settings.CheckInService.EscalateTimestamp != null &&
                  (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.TimedAcknowledgementEnabled) ||
                   _settings.CheckInService.State.HasFlag(SafeZoneCheckInState.Acknowledging));
        }
    }
}
