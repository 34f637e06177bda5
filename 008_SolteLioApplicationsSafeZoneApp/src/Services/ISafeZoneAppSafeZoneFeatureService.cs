namespace SolteLio.Applications.SafeZoneApp.Services
{
    using System;
    using SolteLio.Drawing;
    using SolteLio.Messaging;
    using SolteLio.Reactive.ComponentModel;
    using SolteLio.UI;

    /// <summary>
    /// Per-organisation feature settings that change the main page buttons, menu items, links and
    /// check-in behaviour.
    /// </summary>
    public interface ISafeZoneAppSafeZoneFeatureService : IService, IObservablePropertyChanged
    {
        /// <summary>
        /// Links and images the organisation supplies for the banner, buses, wellbeing, information
        /// and splash screens.
        /// </summary>
        NImage BannerImage { get; }
        Uri BannerUrl { get; }
        Uri BusesUrl { get; }
        Uri WellBeingUrl { get; }
        Uri InformationUrl { get; }
        Uri OutsideZoneInformationUrl { get; }
        Uri SplashUrl { get; }
        /// <summary>
        /// Organisation-specific button text. The default text from the string service is the
        /// counterpart.
        /// </summary>
        string EmergencyButtonText { get; }
        string FirstAidButtonText { get; }
        string HelpButtonText { get; }
        string TipReportingFeatureName { get; }
        string ActionButton1Mode { get; }

        /// <summary>
        /// Gets a flag indicating whether the check-in feature is forced in all areas
        /// </summary>
        bool IsAutoCheckInForced { get; }

        /// <summary>
        /// Gets a flag indicating whether check-in should be enabled by default initially (if not forced)
        /// </summary>
        bool IsAutoCheckInDefault { get; }

        /// <summary>
        /// Gets a flag indicating whether check-in should be demanded in all areas
        /// </summary>
        bool IsDemandCheckInForced { get; }

        /// <summary>
        /// Gets a flag indicating whether to suppress the display of the EULA
        /// </summary>
        bool IsEulaSuppressed { get; }

        /// <summary>
        /// Gets a flag indicating whether the main page menu item for signing out is disabled
        /// </summary>
        bool IsSignOutDisabled { get; }

        /// <summary>
        /// Gets a flag indicating whether the main page menu item for tip reporting is disabled
        /// </summary>
        bool IsTipReportingDisabled { get; }

        /// <summary>
        /// Gets a flag indicating whether the main page menu item for telephone support is disabled
        /// </summary>
        bool IsSupportDisabled { get; }

        /// <summary>
        /// Gets a flag indicating whether the main page menu item for adding an organization is disabled
        /// </summary>
        bool IsAddOrganizationDisabled { get; }

        /// <summary>
        /// Gets a flag indicating whether the main page menu item for wellbeing contact is disabled
        /// </summary>
        bool IsWellbeingAssistanceDisabled { get; }

        /// <summary>
        /// Gets a preselected tip which makes code which uses this service consider a safe zone to have tip reporting
        /// enabled.
        /// </summary>
        (XServerId Server, XStringId Category, string CategoryText)? ActionButton1PreselectedTip { get; } 
    }
}
