/*
 * Defines a fixed catalog of features, each a name paired with a data form that lists its
 * configurable fields, and answers which of those names each client application uses. Static
 * readonly fields build each feature once during type initialization. AllForms gathers most of
 * them, adds one generated Alert feature per alert type and sorts the result by name;
 * AllFormsByName and AllNames are derived from it. Separate name lists per application drive
 * IsRelevant, which maps an application id to one of those lists. Static fields initialize in
 * textual order, so each derived collection must stay below the fields it reads.
 */
using System.Collections.Generic;
using SolteLio.Linq;
using System;
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.SafeZoneApp.Protocol;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.SafeZone.Assets.Protocol;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.SafeZone.SafeZoneDesktop.Protocol;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.SafeZone.Maps.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Alerts.Protocol;
using SolteLio.SafeZone.Buses.Protocol;
using SolteLio.SafeZone.OmniGuard.Protocol;
using SolteLio.SafeZone.Galraria.Nao;
using SolteLio.SafeZone.Tips.Protocol;
using SolteLio.SafeZone.Selnora.Meridian;
using SolteLio.SafeZone.Operator.Protocol;
using SolteLio.SafeZone.Chat.Protocol;
using SolteLio.SafeZone.Retention.Protocol;
using SolteLio.SafeZone.Integrations.Teltavio.Protocol;
using SolteLio.SafeZone.Integrations.InReach.Protocol;
using SolteLio.SafeZone.Integrations.Alertus.Protocol;
using SolteLio.SafeZone.Integrations.Mastermind.Protocol;
using SolteLio.SafeZone.Integrations.AzurSoftSia.Protocol;
using SolteLio.SafeZone.Integrations.AzurSoftPfig.Protocol;
using PostSharp.Patterns.Contracts;
// ReSharper disable InconsistentNaming

namespace SolteLio.SafeZone
{
    /// <summary>
    /// Everything here is static and built during type initialization. An exception in any
    /// initializer, such as a duplicate key in AllFormsByName, surfaces as a
    /// TypeInitializationException on first use of any member.
    /// </summary>
    public static class SafeZoneFeatures
    {
        /// <summary>
        /// Each feature gets its own form named "form". The collection initializer adds fields in
        /// the order listed, so that list order is the order of Add calls. The three call features
        /// come from SafeZoneAppAlert and differ only in name and phone field. The integration
        /// Internal/Privileged pairs put IsDisabled alone in the Internal form and add settings
        /// such as credentials, endpoints or account numbers in the Privileged one. The alert,
        /// check-in and asset Internal forms hold only UserReportAccess.
        /// </summary>
        public static readonly XSafeZoneFeature
            HelpCall = SafeZoneAppAlert(XSafeZoneAppAlertFeatureNames.HelpCall, XSafeZoneAppAlertFeatureFields.HelpPhone),
            DuressCall = SafeZoneAppAlert(XSafeZoneAppAlertFeatureNames.DuressCall, XSafeZoneAppAlertFeatureFields.DuressPhone),
            FirstAidCall = SafeZoneAppAlert(XSafeZoneAppAlertFeatureNames.FirstAidCall, XSafeZoneAppAlertFeatureFields.FirstAidPhone),
            SafeZoneApp = new XSafeZoneFeature
            {
                Name = XSafeZoneAppFeatureNames.Name,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneAppFeatureFields.ActionButton1ModeId,
                    XSafeZoneAppFeatureFields.ActionButton1PreselectedTipCategory,
                    XSafeZoneAppFeatureFields.ActionButton1PreselectedTipCategoryText,
                    XSafeZoneAppFeatureFields.ActionButton1WellBeingUrl
                }
            }.AsSealed(),
            SafeZoneDesktop = new XSafeZoneFeature
            {
                Name = XSafeZoneDesktopFeatureNames.Name,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneDesktopFeatureFields.AllowLandlineOnlySignUp
                }
            }.AsSealed(),
            AlertDefault = new XSafeZoneFeature
            {
                Name = XSafeZoneAlertFeatureNames.Default,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneAlertFeatureFields.IsGlobal,
                    XSafeZoneAlertFeatureFields.Sound,
                    XSafeZoneAlertFeatureFields.SoundMode
                }
            }.AsSealed(),
            AlertInternal = new XSafeZoneFeature
            {
                Name = XSafeZoneAlertNames.InternalNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneAlertInternalFeatureFields.UserReportAccess
                }
            }.AsSealed(),
            CheckIn = new XSafeZoneFeature
            {
                Name = XSafeZoneCheckInNames.Namespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneCheckInFeatureFields.IsAutoEnabled,
                    XSafeZoneCheckInFeatureFields.IsGlobal,
                    XSafeZoneCheckInFeatureFields.IsDemandGlobal,
                    XSafeZoneCheckInFeatureFields.CheckinReminderNotification1Timeout,
                    XSafeZoneCheckInFeatureFields.CheckinReminderNotification2Timeout,
                    XSafeZoneCheckInFeatureFields.MaxCheckinTimer,
                    XSafeZoneCheckInFeatureFields.IsTimedDisabled,
                    XSafeZoneCheckInFeatureFields.IsUntimedDisabled,
                    XSafeZoneCheckInFeatureFields.ZoneExitEscalationModes,
                    XSafeZoneCheckInDisconnectionFeatureFields.IsDisconnectionTimeoutEnabled,
                    XSafeZoneCheckInDisconnectionFeatureFields.DisconnectionTimeout,
                    XSafeZoneCheckInDisconnectionFeatureFields.DisconnectionUserGroupId,
                    XSafeZoneCheckInIncapacityDetectionFeatureFields.IsEnabled,
                    XSafeZoneCheckInIncapacityDetectionFeatureFields.IsMethodAndroidAccelerometerEnabled,
                    XSafeZoneCheckInIncapacityDetectionFeatureFields.IsMethodIOSAccelerometerEnabled,
                    XSafeZoneCheckInIncapacityDetectionFeatureFields.IsMethodVAlertButtonEnabled,
                    XSafeZoneCheckInIncapacityDetectionFeatureFields.IsEventFallEnabled,
                    XSafeZoneCheckInIncapacityDetectionFeatureFields.IsEventCrashEnabled,
                    XSafeZoneCheckInLowBatteryFeatureFields.IsLowBatteryDetectionEnabled,
                    XSafeZoneCheckInLowBatteryFeatureFields.LowBatteryAlertThreshold,
                    XSafeZoneCheckInLowBatteryFeatureFields.LowBatteryNotifyThreshold
                }
            }.AsSealed(),
            CheckInInternal = new XSafeZoneFeature
            {
                Name = XSafeZoneCheckInNames.InternalNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneCheckInInternalFeatureFields.UserReportAccess
                }
            }.AsSealed(),
            CheckInControlled = new XSafeZoneFeature
            {
                Name = XSafeZoneCheckInNames.ControlledNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneCheckInControlledFeatureFields.IsAutoForced,
                    XSafeZoneCheckInControlledFeatureFields.IsAutoDefault,
                    XSafeZoneCheckInControlledFeatureFields.IsDemandForced
                }
            }.AsSealed(),
            Asset = new XSafeZoneFeature
            {
                Name = XSafeZoneAssetNames.Namespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            AssetInternal = new XSafeZoneFeature
            {
                Name = XSafeZoneAssetNames.InternalNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneAssetInternalFeatureFields.UserReportAccess
                }
            }.AsSealed(),
            Message = new XSafeZoneFeature
            {
                Name = XSafeZoneMessageNames.Namespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneMessageFeatureFields.IsAudioAlarmDisabled
                }
            }.AsSealed(),
            SafeZoneAppAddOrganization = new XSafeZoneFeature
            {
                Name = XSafeZoneAppAddOrganizationFeatureNames.Name,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            SafeZoneAppInformation = new XSafeZoneFeature
            {
                Name = XSafeZoneAppInformationFeatureNames.Name,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneAppInformationFeatureFields.OutOfRegionUrl,
                    XSafeZoneAppInformationFeatureFields.InRegionUrl
                }
            }.AsSealed(),
            SafeZoneAppWellBeing = new XSafeZoneFeature
            {
                Name = XSafeZoneAppWellBeingFeatureNames.Name,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            SafeZoneAppSignOut = new XSafeZoneFeature
            {
                Name = XSafeZoneAppSignOutFeatureNames.Name,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            OmniGuardInformation = new XSafeZoneFeature
            {
                Name = XOmniGuardInformationFeatureNames.Name,
                DataForm = new XDataForm("form")
                {
                    XOmniGuardInformationFeatureFields.Url
                }
            }.AsSealed(),
            Bus = (XSafeZoneFeature)(XSafeZoneFeature<XSafeZoneBusFeature>)new XSafeZoneBusFeature
            {
                // Bus is built as an XSafeZoneBusFeature with no fields, so its form is empty. The
                // cast applies to the whole member-access expression, so the result of AsSealed is
                // cast to XSafeZoneFeature<XSafeZoneBusFeature> and then to the field's type,
                // XSafeZoneFeature. The same two-step cast recurs for each subclass-built feature
                // below.
                Name = XSafeZoneBusNames.Namespace,
                DataForm = new XDataForm("form")
            }.AsSealed(),
            WhiteLabelling = new XSafeZoneFeature
            {
                Name = XSafeZoneAppWhiteLabellingFeatureNames.Name,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneAppWhiteLabellingFeatureFields.BannerUrl,
                    XSafeZoneAppWhiteLabellingFeatureFields.SplashUrl
                }
            }.AsSealed(),
            SafeZoneAppBuses = (XSafeZoneFeature)(XSafeZoneFeature<XSafeZoneBusFeature>)new XSafeZoneBusFeature
            {
                // SafeZoneAppBuses uses the same bus subclass as Bus but carries IsDisabled and
                // Url. Its name must differ from Bus's because AllFormsByName keys on Name.
                Name = XSafeZoneAppBusesFeatureNames.Name,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneAppBusesFeatureFields.Url
                }
            }.AsSealed(),
            Meridian = new XSafeZoneFeature
            {
                Name = MeridianFeature.Name,
                DataForm = new XDataForm("form")
                {
                    MeridianFeature.Token,
                    MeridianFeature.Key,
                    MeridianFeature.Endpoint,
                    MeridianFeature.UseAnalytics,
                    MeridianFeature.MapId
                }
            }.AsSealed(),
            Nao = new XSafeZoneFeature
            {
                Name = NaoFeature.Name,
                DataForm = new XDataForm("form")
                {
                    NaoFeature.Key
                }
            }.AsSealed(),
            GarminInReachInternal = new XSafeZoneFeature
            {
                Name = XSafeZoneGarminInReachNames.InternalNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            GarminInReachPrivileged = new XSafeZoneFeature
            {
                Name = XSafeZoneGarminInReachNames.PrivilegedNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneGarminInReachPrivilegedFeature.InBoundApiUsername,
                    XSafeZoneGarminInReachPrivilegedFeature.InBoundApiPassword,
                    XSafeZoneGarminInReachPrivilegedFeature.InBoundApiUrl
                }
            }.AsSealed(),
            AlertusInternal = new XSafeZoneFeature
            {
                Name = XSafeZoneAlertusNames.InternalNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            AlertusPrivileged = new XSafeZoneFeature
            {
                Name = XSafeZoneAlertusNames.PrivilegedNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneAlertusFeatureFields.ApiUsername,
                    XSafeZoneAlertusFeatureFields.ApiPassword,
                    XSafeZoneAlertusFeatureFields.ApiUrl
                }
            }.AsSealed(),
            Retention = new XSafeZoneFeature
            {
                Name = XSafeZoneRetentionNames.Namespace,
                DataForm = new XDataForm("form")
                {
                    SafeZoneRetentionFields.IsDisabled,
                    SafeZoneRetentionFields.AlertHistoryDays,
                    SafeZoneRetentionFields.AssetHistoryDays,
                    SafeZoneRetentionFields.CheckInHistoryDays,
                    SafeZoneRetentionFields.DeletedUsersDays,
                    SafeZoneRetentionFields.MessageHistoryDays,
                    SafeZoneRetentionFields.NotificationHistoryDays,
                    SafeZoneRetentionFields.TipHistoryDays,
                    SafeZoneRetentionFields.ChatHistoryDays
                }
            }.AsSealed(),
            AlertEscalation = new XSafeZoneFeature
            {
                Name = XSafeZoneAlertNames.EscalationNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            Tip = new XSafeZoneFeature
            {
                Name = XSafeZoneTipNames.Namespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneTipFeatureFields.FeatureName,
                    XSafeZoneTipFeatureFields.IsAudioAlarmDisabled
                }
            }.AsSealed(),
            TipCategories = (XSafeZoneFeature)(XSafeZoneFeature<XSafeZoneTipCategoryFeature>)new XSafeZoneTipCategoryFeature
            {
                // Besides its form, TipCategories carries XSafeZoneTipCategories.DefaultCategories
                // as its initial Categories value, set through the subclass property.
                Name = XSafeZoneTipFeatureNames.Categories,
                Categories = XSafeZoneTipCategories.DefaultCategories,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            TipNotifications = (XSafeZoneFeature)(XSafeZoneFeature<XSafeZoneTipNotificationFeature>)new XSafeZoneTipNotificationFeature
            {
                // TipNotifications has only IsDisabled in its form. Its own subclass type is what
                // sets it apart from a plain feature here.
                Name = XSafeZoneTipFeatureNames.Notifications,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            UserEula = new XSafeZoneFeature
            {
                Name = XSafeZoneUserFeatureNames.Eula,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            Operator = (XSafeZoneFeature)(XSafeZoneFeature<XSafeZoneOperatorFeature>)new XSafeZoneOperatorFeature
            {
                // Operator adds ConnectivityCheckingInterval next to IsDisabled. Like the other
                // subclass-built features, it is stored under the base XSafeZoneFeature type, so a
                // caller that needs subclass members must cast back.
                Name = XSafeZoneOperatorNames.Namespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneOperatorFeatureFields.ConnectivityCheckingInterval
                }
            }.AsSealed(),
            Teltavio = new XSafeZoneFeature
            {
                Name = XSafeZoneTeltavioNames.Namespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneTeltavioFeatureFields.IsGlobal
                }
            }.AsSealed(),
            TeltavioInternal = (XSafeZoneFeature)(XSafeZoneFeature<XSafeZoneTeltavioInternalFeature>)new XSafeZoneTeltavioInternalFeature
            {
                // TeltavioInternal differs from the integration Internal forms that hold only
                // IsDisabled: it also carries BaseAccountId and MaxAccountIds. The plain Teltavio
                // form above holds IsDisabled and IsGlobal.
                Name = XSafeZoneTeltavioNames.InternalNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneTeltavioFeatureFields.BaseAccountId,
                    XSafeZoneTeltavioFeatureFields.MaxAccountIds
                }
            }.AsSealed(),
            Map = new XSafeZoneFeature
            {
                Name = XSafeZoneMapNames.Namespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneMapFeatureFields.ShowClusterLabels
                }
            }.AsSealed(),
            Chat = new XSafeZoneFeature
            {
                Name = XSafeZoneChatNames.Namespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneChatFeatureFields.IsResponderChatEnabled,
                    XSafeZoneChatFeatureFields.IsEndUserChatEnabled,
                    XSafeZoneChatFeatureFields.UseNewVersion
                }
            }.AsSealed(),
            MastermindInternal = new XSafeZoneFeature
            {
                Name = XSafeZoneMastermindNames.InternalNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            MastermindPrivileged = new XSafeZoneFeature
            {
                Name = XSafeZoneMastermindNames.PrivilegedNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneMastermindFeatureFields.EndpointSet,
                    XSafeZoneMastermindFeatureFields.AccountNumberFormat
                }
            }.AsSealed(),
            AzurSoftSiaInternal = new XSafeZoneFeature
            {
                Name = XSafeZoneAzurSoftSiaNames.InternalNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            AzurSoftSiaPrivileged = new XSafeZoneFeature
            {
                Name = XSafeZoneAzurSoftSiaNames.PrivilegedNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneAzurSoftSiaFeatureFields.AccountNumber
                }
            }.AsSealed(),
            AzurSoftPfigInternal = new XSafeZoneFeature
            {
                Name = XSafeZoneAzurSoftPfigNames.InternalNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled
                }
            }.AsSealed(),
            AzurSoftPfigPrivileged = new XSafeZoneFeature
            {
                Name = XSafeZoneAzurSoftPfigNames.PrivilegedNamespace,
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneAzurSoftPfigFeatureFields.TransmitterId
                }
            }.AsSealed();

        /// <summary>
        /// Lists the features that take part in name lookup, then adds one Alert feature per entry
        /// of XSafeZoneAlertTypes.All and sorts everything by Name. ToArray runs the pipeline once.
        /// Without it, the deferred Select would build new Alert instances on each enumeration, and
        /// those would differ from the instances held in AllFormsByName. SafeZoneAppAddOrganization
        /// is not listed, so it has no entry in AllFormsByName, although its name appears in
        /// SafeZoneAppNames. A feature defined above reaches the lookups only once it is listed
        /// here.
        /// </summary>
        public static readonly IEnumerable<XSafeZoneFeature> AllForms =
            new[]
            {
                HelpCall,
                FirstAidCall,
                DuressCall,

                SafeZoneApp,
                SafeZoneDesktop,
                AlertDefault,
                AlertInternal,
                AlertEscalation,
                CheckIn,
                CheckInInternal,
                CheckInControlled,
                Asset,
                AssetInternal,
                Message,

                SafeZoneAppInformation,
                SafeZoneAppWellBeing,
                SafeZoneAppSignOut,
                OmniGuardInformation,
                Bus,
                WhiteLabelling,

                SafeZoneAppBuses,

                Nao,
                Meridian,
                GarminInReachInternal,
                GarminInReachPrivileged,
                AlertusInternal,
                AlertusPrivileged,
                Retention,
                Tip,
                TipCategories,
                TipNotifications,
                UserEula,
                Operator,
                Teltavio,
                TeltavioInternal,
                Map,
                Chat,
                MastermindInternal,
                MastermindPrivileged,
                AzurSoftSiaInternal,
                AzurSoftSiaPrivileged,
                AzurSoftPfigInternal,
                AzurSoftPfigPrivileged
            }.Append(XSafeZoneAlertTypes.All.Select(x => Alert(x)))
            .OrderBy(x => x.Name)
            .ToArray();

        /// <summary>
        /// Keys each feature by Name. ToDictionary throws on a repeated key, so two features with
        /// the same name would make the whole class fail to initialize. That includes an alert type
        /// whose generated name matches a fixed feature's name. This field must stay below
        /// AllForms, because static initializers run in textual order and AllForms would still be
        /// null above it.
        /// </summary>
        public static readonly IReadOnlyDictionary<XStringId, XSafeZoneFeature> AllFormsByName =
            AllForms.ToDictionary(x => x.Name, x => x);

        /// <summary>
        /// Holds the names in the same sorted order as AllForms. It is materialized once, so
        /// enumerating it does not re-run Select.
        /// </summary>
        public static readonly IEnumerable<XStringId> AllNames =
            AllForms.Select(x => x.Name).ToArray();

        /// <summary>
        /// Names accepted for the first application id in IsRelevant. The alert names come from
        /// XSafeZoneAlertFeatureNames.Get, the same function Alert uses to name its features, so
        /// they match the generated entries in AllForms. Unlike AllForms, this list is not sorted,
        /// and Contains scans it linearly.
        /// </summary>
        public static readonly IEnumerable<XStringId> SafeZoneAppNames =
            new[]
            {
                HelpCall.Name,
                FirstAidCall.Name,
                DuressCall.Name,
                SafeZoneApp.Name,
                CheckIn.Name,
                CheckInControlled.Name,
                Message.Name,

                SafeZoneAppAddOrganization.Name,
                SafeZoneAppInformation.Name,
                SafeZoneAppWellBeing.Name,
                SafeZoneAppSignOut.Name,
                WhiteLabelling.Name,

                SafeZoneAppBuses.Name,

                Nao.Name,
                Meridian.Name,
                Tip.Name,
                TipCategories.Name,
                UserEula.Name,

                Chat.Name
            }.Append(XSafeZoneAlertTypes.All.Select(XSafeZoneAlertFeatureNames.Get))
            .ToArray();

        /// <summary>
        /// Names accepted for the second application id: seven fixed names plus each per-type alert
        /// name. The list includes AlertDefault but none of the three call features, so
        /// IsRelevant(HelpCall.Name, that id) returns false.
        /// </summary>
        public static readonly IEnumerable<XStringId> OmniGuardNames =
            new[]
            {
                AlertDefault.Name,
                Asset.Name,
                Message.Name,
                OmniGuardInformation.Name,
                Nao.Name,
                Meridian.Name,
                Chat.Name
            }.Append(XSafeZoneAlertTypes.All.Select(XSafeZoneAlertFeatureNames.Get))
            .ToArray();

        /// <summary>
        /// The third application id accepts only Nao and Meridian. Any other name, alert names
        /// included, yields false.
        /// </summary>
        public static readonly IEnumerable<XStringId> SafeTransNames = new[] {Nao.Name, Meridian.Name};

        /// <summary>
        /// Decides whether a feature name matters to a client application. It matches the id
        /// exactly against four known strings and checks membership in that application's name
        /// list. The PostSharp NotNull contracts reject null arguments before the body runs. For
        /// example, Chat.Name is in the first two lists, so it is relevant to those ids and to the
        /// command id, but not to the third id.
        /// </summary>
        public static bool IsRelevant([NotNull] XStringId name, [NotNull] XServerId applicationId)
        {
            // The id is converted to XId and then to string before the switch. A C# string switch
            // compares ordinally, so matching is exact and case-sensitive, with no trimming.
            switch ((string)(XId)applicationId)
            {
                // Contains on these arrays uses the default equality comparer for XStringId.
                case "com.soltelio.safezoneapp":    return SafeZoneAppNames.Contains(name);
                case "com.soltelio.omniguard":      return OmniGuardNames.Contains(name);
                case "com.soltelio.safetrans":      return SafeTransNames.Contains(name);
                // The command id accepts every name, including names that appear in no catalog
                // list.
                case "com.soltelio.command":        return true;
            }
            // Any id outside the four cases falls through to here. An unknown or differently cased
            // id therefore throws ArgumentException rather than returning false.
            throw new ArgumentException($"Invalid application id: {applicationId}");
        }

        /// <summary>
        /// Builds a call feature whose form starts with the given phone field, followed by six
        /// shared settings. HelpCall, DuressCall and FirstAidCall therefore differ only in name and
        /// phone field. Each call creates a new feature and form. The static field initializers
        /// above can use it because it reads none of this class's fields.
        /// </summary>
        public static XSafeZoneFeature SafeZoneAppAlert([NotNull]XStringId featureName, [NotNull]XDataField phoneField)
        {
            return new XSafeZoneFeature
            {
                Name = featureName,
                DataForm = new XDataForm("form")
                {
                    phoneField,
                    XSafeZoneAppAlertFeatureFields.AutoCall,
                    XSafeZoneAppAlertFeatureFields.AutoCallDelay,
                    XSafeZoneAppAlertFeatureFields.RecommendEmergency,
                    XSafeZoneAppAlertFeatureFields.RecommendEmergencyTimeout,
                    XSafeZoneAppAlertFeatureFields.ButtonTextShort,
                    XSafeZoneAppAlertFeatureFields.Mode
                }
            }.AsSealed();
        }

        /// <summary>
        /// Builds the feature for one alert type, named by
        /// XSafeZoneAlertFeatureNames.Get(alertType). Compared with AlertDefault, its form adds
        /// IsDisabled and EscalationTime. AllForms calls it once per entry of
        /// XSafeZoneAlertTypes.All. Calling it elsewhere yields a separate instance, not the one
        /// held in AllFormsByName.
        /// </summary>
        public static XSafeZoneFeature Alert([NotNull]string alertType)
        {
            return new XSafeZoneFeature
            {
                Name = XSafeZoneAlertFeatureNames.Get(alertType),
                DataForm = new XDataForm("form")
                {
                    XSafeZoneFeatureFields.IsDisabled,
                    XSafeZoneAlertFeatureFields.IsGlobal,
                    XSafeZoneAlertFeatureFields.Sound,
                    XSafeZoneAlertFeatureFields.SoundMode,
                    XSafeZoneAlertFeatureFields.EscalationTime
                }
            }.AsSealed();
        }
    }
}
