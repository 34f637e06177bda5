/*
 * Keeps the app's device permissions in step with what its alert, check-in, alert-device and
 * sign-in services currently need, and runs the one-time initial permission flow. The constructor
 * ties the event task to many dependency properties, so any change to them sets the task and
 * EnsurePermissionsAsync runs again. That method does nothing until HasRequestedInitialPermissions
 * is true, then works out which permission groups are needed and passes them to
 * RequestPermissionsAsync. RequestPermissionsAsync prompts in a fixed order and stops at the first
 * required step that does not succeed.
 */
using SolteLio.Applications.Services;
using SolteLio.Configuration;
using SolteLio.Reactive;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Contracts;
using System;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <summary>Application-level device permissions service.</summary>
    [SolteLio.Threading.Tasks.CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public class SafeZoneAppDevicePermissionsService : Service, ISafeZoneAppDevicePermissionsService
    {
        /// <summary>
        /// The getter reads a missing entry as false, so a different key name would make every
        /// install run the initial flow again.
        /// </summary>
        private const string HasRequestedInitialPermissionsSettingName = "HasRequestedInitialPermissions20220917";
        /// <summary>
        /// Pause of 500 ms after each prompt in the initial flow before moving on to the next one.
        /// </summary>
        public static readonly TimeSpan InterPromptDelay = TimeSpan.FromMilliseconds(500);

        private readonly SafeZoneAppDevicePermissionsServiceSettings _settings;
        private readonly EventTask _ensurePermissionsTask;
        /// <summary>
        /// Set while a RequestInitialPermissionsAsync run is in progress; a second call made during
        /// that run returns at once instead of starting a second set of prompts.
        /// </summary>
        private bool _requestingInitialPermissions;
        /// <summary>
        /// Whether EnsurePermissionsAsync has already prompted while in the foreground since
        /// sign-in; cleared when the user is signed out.
        /// </summary>
        private bool _permissionsPromptedForeground;
        /// <summary>
        /// Same as the foreground flag, but for passes made while the app is in the background.
        /// </summary>
        private bool _permissionsPromptedBackground;

        #region Initialize
        /// <summary>Initializes a new instance of the <see cref="SafeZoneAppDevicePermissionsService"/> class.</summary>
        /// <param name="settings">The service settings.</param>
        [Preserve]
        public SafeZoneAppDevicePermissionsService([NotNull] SafeZoneAppDevicePermissionsServiceSettings settings)
        {
            _settings = settings.AsSealed();
            _ensurePermissionsTask = EventTask.StartNew(EnsurePermissionsAsync, TaskSchedulers.Main);
            // Each of these properties feeds the decision in EnsurePermissionsAsync, so a change
            // to any of them sets the event task to re-evaluate.
            Subscribe(_settings.DevicePermissionsService, x => nameof(x.HasBackgroundLocationPermission), _ensurePermissionsTask.Set);
            Subscribe(_settings.DevicePermissionsService, x => nameof(x.HasActivityMonitoringPermission), _ensurePermissionsTask.Set);
            Subscribe(_settings.DevicePermissionsService, x => nameof(x.IsExcludedFromBatteryOptimizations), _ensurePermissionsTask.Set);
            Subscribe(_settings.DevicePermissionsService, x => nameof(x.HasBluetoothPermission), _ensurePermissionsTask.Set);
            Subscribe(_settings.SignInService, x => nameof(x.State), _ensurePermissionsTask.Set);
            Subscribe(_settings.AlertService, x => nameof(x.State), _ensurePermissionsTask.Set);
            Subscribe(_settings.AlertDeviceService, x => nameof(x.HasEnabledDevices), _ensurePermissionsTask.Set);
            Subscribe(_settings.CheckInService, x => nameof(x.State), _ensurePermissionsTask.Set);
            Subscribe(_settings.CheckInService, x => nameof(x.IsAutoEnabled), _ensurePermissionsTask.Set);
            Subscribe(_settings.CheckInService, x => nameof(x.IsAutoForced), _ensurePermissionsTask.Set);
            Subscribe(_settings.CheckInService, x => nameof(x.IsDemandEnabled), _ensurePermissionsTask.Set);
            Subscribe(_settings.CheckInService, x => nameof(x.IsDemandForced), _ensurePermissionsTask.Set);
            Subscribe(_settings.UISuppressionService, x => nameof(x.NonCriticalPromptsSuppressed), _ensurePermissionsTask.Set);
            // The service watches its own flag: once the initial flow sets it,
            // EnsurePermissionsAsync stops returning early and runs its first real pass.
            Subscribe(this, x => nameof(x.HasRequestedInitialPermissions), _ensurePermissionsTask.Set);
            Subscribe(_settings.ForegroundService, x => nameof(x.IsForeground), _ensurePermissionsTask.Set);
        }

        /// <inheritdoc/>
        protected override void OnDisposing()
        {
            // The using statement with an empty body disposes the event task before the base class
            // tears down the rest.
            using (_ensurePermissionsTask) ;
            base.OnDisposing();
        }
        #endregion

        #region ISafeZoneAppDevicePermissionsService
        /// <inheritdoc/>
        public bool HasInitialPermissions => _settings.DevicePermissionsService.HasForegroundLocationPermission && _settings.DevicePermissionsService.HasPreciseLocationPermission && _settings.DevicePermissionsService.HasBluetoothPermission && _settings.DevicePermissionsService.HasPushNotificationPermission;

        /// <inheritdoc/>
        public bool HasRequestedInitialPermissions
        {
            get => _settings.SettingsService.Provider.GetBoolean(HasRequestedInitialPermissionsSettingName) ?? false;
            private set
            {
                _settings.SettingsService.Provider.SetValue(HasRequestedInitialPermissionsSettingName, value);
                // Raising the change here is what sets the event task through the subscription
                // made in the constructor.
                OnPropertyChanged();
            }
        }

        /// <inheritdoc/>
        public Task RequestInitialPermissionsAsync() => Dispatcher.InvokeAsync(async () =>
        {
            // Guard against overlapping runs; the matching reset is in the finally block, so early
            // returns and exceptions also clear it.
            if (_requestingInitialPermissions)
                return;

            _requestingInitialPermissions = true;

            try
            {
                // The flag is stored in settings, so once it is true the initial flow never runs
                // again on this install.
                if (HasRequestedInitialPermissions)
                    return;

                // If all four permissions are already granted, the flow is marked done without
                // showing the prelude or any prompt.
                if (HasInitialPermissions)
                {
                    HasRequestedInitialPermissions = true;
                    return;
                }

                // Each prompt waits for the app to be in the foreground first, so no dialog is
                // requested while the app is in the background.
                await _settings.ForegroundService.WaitForForegroundAsync();
                await _settings.DevicePermissionsService.DisplayInitialPermissionsPreludeAsync();

                await _settings.ForegroundService.WaitForForegroundAsync();
                var hasForegroundLocationPermission = _settings.DevicePermissionsService.HasForegroundLocationPermission;

                if (!hasForegroundLocationPermission)
                {
                    // Any result other than Success leaves this false, which skips the precise
                    // location and Bluetooth prompts below.
                    hasForegroundLocationPermission = await _settings.DevicePermissionsService.RequestForegroundLocationPermissionAsync() == DevicePermissionRequestResult.Success;
                    await TaskEx.Delay(InterPromptDelay);
                }

                // Precise location is asked only after foreground location is held, and Bluetooth
                // only after precise location; push notifications below are asked either way.
                if (hasForegroundLocationPermission)
                {
                    await _settings.ForegroundService.WaitForForegroundAsync();
                    var hasPreciseLocationPermission = _settings.DevicePermissionsService.HasPreciseLocationPermission;

                    if (!hasPreciseLocationPermission)
                    {
                        // Passes false for the same parameter that RequestPermissionsAsync fills
                        // from its alertPermissions argument.
                        hasPreciseLocationPermission = await _settings.DevicePermissionsService.RequestPreciseLocationPermissionAsync(false) == DevicePermissionRequestResult.Success;
                        await TaskEx.Delay(InterPromptDelay);
                    }

                    if (hasPreciseLocationPermission)
                    {
                        await _settings.ForegroundService.WaitForForegroundAsync();

                        if (!_settings.DevicePermissionsService.HasBluetoothPermission)
                        {
                            await _settings.DevicePermissionsService.RequestBluetoothPermissionAsync();
                            await TaskEx.Delay(InterPromptDelay);
                        }
                    }
                }

                await _settings.ForegroundService.WaitForForegroundAsync();

                if (!_settings.DevicePermissionsService.HasPushNotificationPermission)
                {
                    await _settings.DevicePermissionsService.RequestPushNotificationPermissionAsync();
                    await TaskEx.Delay(InterPromptDelay);
                }

                // The flag is set only after the whole sequence completes; if an awaited call
                // throws, it stays false and the next call starts the flow again.
                await _settings.ForegroundService.WaitForForegroundAsync();
                HasRequestedInitialPermissions = true;
            }
            finally
            {
                _requestingInitialPermissions = false;
            }
        });

        /// <inheritdoc/>
        public Task<DevicePermissionRequestResult> RequestCheckInPermissionsAsync() => RequestPermissionsAsync(true, true, false, true, false, false);

        /// <inheritdoc/>
        public Task<DevicePermissionRequestResult> RequestRaiseAlertPermissionsAsync() => RequestPermissionsAsync(true, true, true, false, false, false);

        /// <inheritdoc/>
        public Task<DevicePermissionRequestResult> RequestAlertDevicesPermissionsAsync() => RequestPermissionsAsync(true, true, false, false, true, false);

        /// <inheritdoc/>
        public Task<DevicePermissionRequestResult> RequestAdvancedBatteryOptimizationPermissionsAsync() => RequestPermissionsAsync(true, true, false, false, false, true);

        /// <inheritdoc/>
        public Task<DevicePermissionRequestResult> RequestPermissionsAsync(bool foreground, bool includeOptional, bool alertPermissions, bool checkInPermissions, bool alertDevicePermissions, bool advancedBatteryOptimizationPermissions) => Dispatcher.InvokeAsync(async () =>
        {
            // Non-short-circuit OR over the four groups; if none is set, the result is NotNeeded
            // and no prompt is shown, whatever foreground and includeOptional are.
            if (alertPermissions | checkInPermissions | alertDevicePermissions | advancedBatteryOptimizationPermissions)
            {
                if (foreground)
                    await _settings.ForegroundService.WaitForForegroundAsync();

                // Every required step returns the first result that is not Success, so later
                // prompts are skipped; foreground and precise location are needed by all four
                // groups.
                if (await _settings.DevicePermissionsService.RequestForegroundLocationPermissionAsync() is var foregroundLocationPermissionResult and not DevicePermissionRequestResult.Success)
                    return foregroundLocationPermissionResult;

                if (foreground)
                    await _settings.ForegroundService.WaitForForegroundAsync();

                // alertPermissions is passed through here, so raising an alert asks for precise
                // location differently from the other groups.
                if (await _settings.DevicePermissionsService.RequestPreciseLocationPermissionAsync(alertPermissions) is var preciseLocationPermissionResult and not DevicePermissionRequestResult.Success)
                    return preciseLocationPermissionResult;

                // Background location is needed only for check-ins and alert devices, not for
                // alerts or battery optimization alone.
                if (checkInPermissions | alertDevicePermissions)
                {
                    if (foreground)
                        await _settings.ForegroundService.WaitForForegroundAsync();

                    if (await _settings.DevicePermissionsService.RequestBackgroundLocationPermissionAsync() is var backgroundLocationPermissionResult and not DevicePermissionRequestResult.Success)
                        return backgroundLocationPermissionResult;
                }

                if (checkInPermissions)
                {
                    if (includeOptional)
                    {
                        if (foreground)
                            await _settings.ForegroundService.WaitForForegroundAsync();

                        // Because && binds looser than the pattern, a failed activity-monitoring
                        // request returns only when not in the foreground; in the foreground a
                        // denial is ignored and the sequence carries on.
                        if (await _settings.DevicePermissionsService.RequestActivityMonitoringPermissionAsync() is var activityMonitoringPermissionResult and not DevicePermissionRequestResult.Success && !foreground)
                            return activityMonitoringPermissionResult;
                    }

                    // Exclusion from battery optimizations is requested only when remote
                    // background scheduling is not allowed.
                    if (!_settings.BackgroundConfigService.AllowRemoteBackgroundSchedule)
                    {
                        if (foreground)
                            await _settings.ForegroundService.WaitForForegroundAsync();

                        if (await _settings.DevicePermissionsService.RequestExclusionFromBatteryOptimizationsAsync() is var exclusionPermissionResult and not DevicePermissionRequestResult.Success)
                            return exclusionPermissionResult;
                    }
                }

                // Bluetooth is requested for alert devices, or as an optional extra when
                // includeOptional is true.
                if (alertDevicePermissions | includeOptional)
                {
                    if (foreground)
                        await _settings.ForegroundService.WaitForForegroundAsync();

                    var bluetoothPermissionResult = await _settings.DevicePermissionsService.RequestBluetoothPermissionAsync();

                    // For example, includeOptional true, alertDevicePermissions false, foreground
                    // true and Bluetooth denied: neither check returns, so the method goes on and
                    // can still return Success.
                    if (bluetoothPermissionResult != DevicePermissionRequestResult.Success && alertDevicePermissions)
                        return bluetoothPermissionResult;

                    if (bluetoothPermissionResult != DevicePermissionRequestResult.Success && !foreground)
                        return bluetoothPermissionResult;
                }

                // The advanced battery optimization group asks for push notification permission.
                if (advancedBatteryOptimizationPermissions)
                {
                    if (foreground)
                        await _settings.ForegroundService.WaitForForegroundAsync();

                    if (await _settings.DevicePermissionsService.RequestPushNotificationPermissionAsync() is var pushNotificationPermissionResult and not DevicePermissionRequestResult.Success)
                        return pushNotificationPermissionResult;
                }

                return DevicePermissionRequestResult.Success;
            }

            return DevicePermissionRequestResult.NotNeeded;
        });
        #endregion

        #region Helpers
        private async Task EnsurePermissionsAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            // Until the initial flow has finished, the automatic checks never prompt.
            if (!HasRequestedInitialPermissions)
                return;

            var isSignedOn = _settings.SignInService.State == SignInState.SignedIn;
            var hasAlert = _settings.AlertService.State == AlertServiceState.Activating || _settings.AlertService.State == AlertServiceState.Active;
            var hasEnabledAlertDevice = _settings.AlertDeviceService.HasEnabledDevices;
            // State is tested with HasFlag, so a check-in counts as pending when either the Due or
            // the Overdue flag is set, even alongside other flags.
            var hasCheckIn = _settings.CheckInService.State.HasFlag(SafeZoneCheckInState.Due) || _settings.CheckInService.State.HasFlag(SafeZoneCheckInState.Overdue);
            var hasAutoManualCheckIn = _settings.CheckInService.IsAutoEnabled || _settings.CheckInService.IsAutoForced || _settings.CheckInService.IsDemandEnabled || _settings.CheckInService.IsDemandForced;
            var isForeground = _settings.ForegroundService.IsForeground;
            var isSuppressed = _settings.UISuppressionService.NonCriticalPromptsSuppressed;
            var remoteBackgroundScheduleAllowed = _settings.BackgroundConfigService.AllowRemoteBackgroundSchedule;
            // Prompting is limited to once per mode: a pass in the foreground does not block a
            // later pass in the background, and the other way round.
            var promptedAlready = isForeground && _permissionsPromptedForeground || !isForeground && _permissionsPromptedBackground;
            // Alert permissions ignore prompt suppression; check-in and alert-device permissions
            // are skipped while non-critical prompts are suppressed.
            var requestAlertPermissions = isSignedOn && hasAlert && !promptedAlready;
            var requestCheckInPermissions = !isSuppressed && isSignedOn && (hasCheckIn || hasAutoManualCheckIn) && !promptedAlready;
            var requestAlertDevicePermissions = !isSuppressed && isSignedOn && hasEnabledAlertDevice && !promptedAlready;
            // Advanced battery optimization is the other side of the exclusion branch in
            // RequestPermissionsAsync: it is requested only with check-ins and only when remote
            // background scheduling is allowed.
            var requestAdvancedBatteryOptimizationPermissions = requestCheckInPermissions && remoteBackgroundScheduleAllowed;
            // Advanced battery optimization is left out because it is only ever true when check-in
            // permissions are also requested.
            var requestPermissions = requestAlertPermissions || requestCheckInPermissions || requestAlertDevicePermissions;

            // includeOptional is false, so activity monitoring is never requested here and
            // Bluetooth is requested only for alert devices; the result is discarded and the
            // prompted flags below are set whatever it was.
            await RequestPermissionsAsync(isForeground, false, requestAlertPermissions, requestCheckInPermissions, requestAlertDevicePermissions, requestAdvancedBatteryOptimizationPermissions);

            // Signing out clears both flags, so the next sign-in can prompt again in each mode.
            if (!isSignedOn)
            {
                _permissionsPromptedForeground = false;
                _permissionsPromptedBackground = false;
            }
            else if (requestPermissions)
            {
                // The flags use OR, so once set they stay set until sign-out; a foreground pass
                // sets only the foreground flag, leaving one background pass still allowed.
                _permissionsPromptedForeground |= isForeground;
                _permissionsPromptedBackground |= !isForeground;
            }
        }
        #endregion
    }
}
