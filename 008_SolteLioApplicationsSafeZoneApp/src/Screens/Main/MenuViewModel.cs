/*
 * Exposes the drawer menu's bindable state, read straight from services held in the settings:
 * profile values, version values, and flags that show or hide rows according to the feature
 * configuration. The constructor links each service property to the model property that reads it,
 * so the model property follows it. Each On...Pressed handler reports telemetry first. Three
 * handlers also act: alert devices asks for permissions and navigates only when they are granted,
 * terms and conditions opens the licence agreement, and version either opens the store or checks
 * again.
 */
using System;
using System.Collections.Generic;
using SolteLio.Applications.Services;
using SolteLio.Drawing;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Screens.Main
{
    /// <summary>
    /// The drawer menu: which rows it shows (from the organisation's features), the user's
    /// profile, the app version, and what a press on each row does besides the screen the drawer
    /// opens for it.
    /// </summary>
    [CancelAsync]
    public sealed class MenuViewModel : ViewModel
    {
        private readonly MenuViewModelSettings _settings;

        [Preserve]
        public MenuViewModel([NotNull] MenuViewModelSettings settings)
        {
            _settings = settings.AsSealed();

            // Each link names a source property and the model property that follows it; several
            // sources can feed one model property.
            UIHelper.Link(_settings.SafeZoneService, x => nameof(x.SafeZones), nameof(SafeZones));

            UIHelper.Link(_settings.UserInfoService, x => nameof(x.IsAvailable), nameof(IsProfileAvailable));
            UIHelper.Link(_settings.UserInfoService, x => nameof(x.IsRefreshing), nameof(IsProfileRefreshing));
            UIHelper.Link(_settings.UserInfoService, x => nameof(x.EmailAddress), nameof(EmailAddress));
            UIHelper.Link(_settings.UserInfoService, x => nameof(x.DisplayName), nameof(UserName));
            UIHelper.Link(_settings.UserInfoService, x => nameof(x.Photo), nameof(Photo));

            UIHelper.Link(_settings.VersionService, x => nameof(x.Display), nameof(DisplayVersion));
            UIHelper.Link(_settings.VersionService, x => nameof(x.IsChecking), nameof(IsCheckingVersion));
            // IsNewVersionAvailable compares Available with Current, so it is linked to both.
            UIHelper.Link(_settings.VersionService, x => nameof(x.Available), nameof(IsNewVersionAvailable));
            UIHelper.Link(_settings.VersionService, x => nameof(x.Current), nameof(IsNewVersionAvailable));
            // VersionRowIcon depends only on IsNewVersionAvailable, so it follows that model
            // property rather than a service one.
            UIHelper.Link(nameof(IsNewVersionAvailable), nameof(VersionRowIcon));

            // Each row flag follows the feature setting that it tests for null or negates.
            UIHelper.Link(_settings.FeatureConfigService, x => nameof(x.BusesUrl), nameof(HasBusesUrl));
            UIHelper.Link(_settings.FeatureConfigService, x => nameof(x.InformationUrl), nameof(HasInformationUrl));
            UIHelper.Link(_settings.FeatureConfigService, x => nameof(x.IsSupportDisabled), nameof(HasSupportRow));
            UIHelper.Link(_settings.FeatureConfigService, x => nameof(x.IsSignOutDisabled), nameof(HasSignOutRow));
            UIHelper.Link(_settings.FeatureConfigService, x => nameof(x.IsTipReportingDisabled), nameof(HasTipsRow));
            UIHelper.Link(_settings.FeatureConfigService, x => nameof(x.TipReportingFeatureName), nameof(TipReportingFeatureName));
            UIHelper.Link(_settings.FeatureConfigService, x => nameof(x.IsEulaSuppressed), nameof(HasTermsAndConditionsRow));
            UIHelper.Link(_settings.FeatureConfigService, x => nameof(x.IsAddOrganizationDisabled), nameof(HasAddOrganizationRow));
        }

        public IEnumerable<XSafeZone> SafeZones => _settings.SafeZoneService.SafeZones;

        /// <summary>
        /// The profile values are read only while <see cref="IsProfileAvailable"/> is true.
        /// </summary>
        public bool IsProfileAvailable => _settings.UserInfoService.IsAvailable;

        public bool IsProfileRefreshing => _settings.UserInfoService.IsRefreshing;

        /// <summary>
        /// A null address gives null here instead of throwing, and while the profile is unavailable
        /// the address is not read at all.
        /// </summary>
        public string EmailAddress => IsProfileAvailable ? _settings.UserInfoService.EmailAddress?.ToString() : null;

        public string UserName => IsProfileAvailable ? _settings.UserInfoService.DisplayName : null;

        public NImage Photo => IsProfileAvailable ? _settings.UserInfoService.Photo : null;

        public string DisplayVersion => _settings.VersionService.Display;

        public bool IsCheckingVersion => _settings.VersionService.IsChecking;

        /// <summary>
        /// A version newer than the running one has been found.
        /// </summary>
        public bool IsNewVersionAvailable =>
            _settings.VersionService.Available != null &&
            _settings.VersionService.Current != null &&
            _settings.VersionService.Available > _settings.VersionService.Current;

        /// <summary>
        /// If Available is 2.1 and Current is 2.0, the comparison holds and the new-version icon
        /// shows. If either value is null, the plain version icon shows, even when the other value
        /// is set.
        /// </summary>
        public NImage VersionRowIcon => IsNewVersionAvailable ? _settings.ImageService.NewVersionIcon : _settings.ImageService.VersionIcon;

        /// <summary>
        /// Only null counts as a missing URL; any other value shows the row.
        /// </summary>
        public bool HasBusesUrl => _settings.FeatureConfigService.BusesUrl != null;

        public bool HasInformationUrl => _settings.FeatureConfigService.InformationUrl != null;

        /// <summary>
        /// The configuration stores disabled flags, so each row flag is their negation: a false
        /// flag shows the row.
        /// </summary>
        public bool HasSupportRow => !_settings.FeatureConfigService.IsSupportDisabled;

        public bool HasSignOutRow => !_settings.FeatureConfigService.IsSignOutDisabled;

        public bool HasTipsRow => !_settings.FeatureConfigService.IsTipReportingDisabled;

        public string TipReportingFeatureName => _settings.FeatureConfigService.TipReportingFeatureName;

        public bool HasTermsAndConditionsRow => !_settings.FeatureConfigService.IsEulaSuppressed;

        public bool HasAddOrganizationRow => !_settings.FeatureConfigService.IsAddOrganizationDisabled;

        /// <summary>
        /// Asks the service to refresh the profile; the profile properties above follow whatever
        /// values it then sets.
        /// </summary>
        public void RefreshProfile() => _settings.UserInfoService.Refresh();

        /// <summary>
        /// The alert devices screen needs the alert device permissions: the screen is opened only
        /// when they are granted.
        /// </summary>
        public async void OnAlertDevicesPressed([NotNull] Action navigate)
        {
            // Telemetry is reported before the permission request, so a press is counted even when
            // permission is later denied.
            _settings.TelemetryService.OnMenuAlertDevicesPressed();

            // The caller gets control back at this await; navigation, if any, happens only once
            // the request completes.
            var result = await _settings.AppDevicePermissionsService.RequestAlertDevicesPermissionsAsync();

            // This model may have been disposed while waiting for the request; in that case the
            // result is dropped and nothing navigates.
            if (!IsAlive) return;

            // Any result other than Granted leaves the user on the menu.
            if (result == DevicePermissionRequestResult.Granted)
                navigate();
        }

        public void OnBusesPressed() => _settings.TelemetryService.OnMenuBusesPressed();

        public void OnDiagnosticsPressed() => _settings.TelemetryService.OnMenuDiagnosticsPressed();

        public void OnFeedbackPressed() => _settings.TelemetryService.OnMenuFeedbackPressed();

        public void OnInformationPressed() => _settings.TelemetryService.OnMenuInformationPressed();

        public void OnNotificationsPressed() => _settings.TelemetryService.OnMenuNotificationsPressed();

        public void OnPrivacyPolicyPressed() => _settings.TelemetryService.OnMenuPrivacyPolicyPressed();

        public void OnProfilePressed() => _settings.TelemetryService.OnMenuProfilePressed();

        public void OnRegionsPressed() => _settings.TelemetryService.OnMenuRegionsPressed();

        public void OnReportTipPressed() => _settings.TelemetryService.OnMenuReportTipPressed();

        public void OnSettingsPressed() => _settings.TelemetryService.OnMenuSettingsPressed();

        public void OnSignOutPressed() => _settings.TelemetryService.OnMenuSignOutPressed();

        /// <summary>
        /// The drawer opens no screen for this row: the licence agreement, or its prompt when one
        /// is pending, is opened here.
        /// </summary>
        public void OnTermsAndConditionsPressed()
        {
            _settings.TelemetryService.OnMenuTermsAndConditionsPressed();
            _settings.EulaService.OpenEulaOrEulaPrompt();
        }

        /// <summary>
        /// When a newer version has been found and <paramref name="openStore"/> is set, the store
        /// is opened for it; otherwise the version is checked again.
        /// </summary>
        public void OnVersionPressed(bool openStore)
        {
            // Telemetry counts every press, whichever branch follows.
            _settings.TelemetryService.OnMenuVersionPressed();

            // For example, with openStore false, or with no newer version found, the press runs
            // another check instead of opening the store.
            if (openStore && IsNewVersionAvailable)
                _settings.VersionService.Open();
            else
                _settings.VersionService.Check();
        }
    }
}
