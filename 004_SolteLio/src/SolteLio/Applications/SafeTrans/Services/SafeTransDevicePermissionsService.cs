/*
 * Runs the device permission prompts in two ways. A one-time initial sequence ends by storing a
 * settings flag. A background EventTask re-checks the in-service permissions whenever sign-in
 * state, the in-service flag, prompt suppression, that flag or foreground state changes. Both
 * prompt paths run on the Dispatcher. Fields guard re-entry into the initial sequence and record
 * whether the current foreground or background state has already been prompted.
 */
using SolteLio.UI;
using SolteLio.Applications.Services;
using SolteLio.Configuration;
using SolteLio.Reactive;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.SafeTrans.Services;

public class SafeTransDevicePermissionsServiceSettings : Settings
{
	[Preserve]
	public SafeTransDevicePermissionsServiceSettings(
		[NotNull] ISafeTransConfigService safeTransConfigurationService,
		[NotNull] IDevicePermissionsService devicePermissionsService,
		[NotNull] ISettingsService settingsService,
		[NotNull] ISignInService signInService,
		[NotNull] IUISuppressionService uiSuppressionService,
		[NotNull] IForegroundService foregroundService)
	{
		ConfigService = safeTransConfigurationService;
		DevicePermissionsService = devicePermissionsService;
		SettingsService = settingsService;
		SignInService = signInService;
		UISuppressionService = uiSuppressionService;
		ForegroundService = foregroundService;
	}

	public ISafeTransConfigService ConfigService { get; }
	public IDevicePermissionsService DevicePermissionsService { get; }
	public ISettingsService SettingsService { get; }
	public ISignInService SignInService { get; }
	public IUISuppressionService UISuppressionService { get; }
	public IForegroundService ForegroundService { get; }
}

public class SafeTransDevicePermissionsService : Service, ISafeTransDevicePermissionsService
{
	private readonly SafeTransDevicePermissionsServiceSettings _settings;
	/// <summary>
	/// The key under which the initial-sequence flag is stored; if it is renamed, the flag reads
	/// false again and the sequence runs once more.
	/// </summary>
	private const string HasRequestedInitialPermissionsSettingName = "HasRequestedInitialPermissions20221025";

	/// <summary>
	/// The pause after each prompt that was actually shown, before the next check.
	/// </summary>
	public static readonly TimeSpan InterPromptDelay = TimeSpan.FromMilliseconds(500);

	/// <summary>
	/// Runs EnsurePermissionsAsync on the main scheduler; each subscription below signals it
	/// through Set.
	/// </summary>
	private readonly EventTask _ensurePermissionsTask;
	/// <summary>
	/// Set while the initial sequence is running, so that a second call returns at once instead of
	/// prompting twice.
	/// </summary>
	private bool _requestingInitialPermissions;
	/// <summary>
	/// Whether the in-service prompt has been shown in the current foreground or background state;
	/// EnsurePermissionsAsync sets at most one of the two.
	/// </summary>
	private bool _permissionsPromptedForeground;
	private bool _permissionsPromptedBackground;

	[Preserve]
	public SafeTransDevicePermissionsService([NotNull] SafeTransDevicePermissionsServiceSettings settings)
	{
		_settings = settings.AsSealed();
		_ensurePermissionsTask = EventTask.StartNew(EnsurePermissionsAsync, TaskSchedulers.Main);

		// Each watched property change signals the task, so the rules in EnsurePermissionsAsync
		// are checked again.
		Subscribe(_settings.SignInService, s => nameof(ISignInService.State), _ensurePermissionsTask.Set);
		Subscribe(_settings.ConfigService, s => nameof(ISafeTransConfigService.IsInService), _ensurePermissionsTask.Set);
		Subscribe(_settings.UISuppressionService, s => nameof(IUISuppressionService.NonCriticalPromptsSuppressed), _ensurePermissionsTask.Set);
		Subscribe(this, s => nameof(HasRequestedInitialPermissions), _ensurePermissionsTask.Set);
		Subscribe(_settings.ForegroundService, s => nameof(IForegroundService.IsForeground), _ensurePermissionsTask.Set);
	}

	protected override void OnDisposing()
	{
		// Disposed before the base class disposes.
		_ensurePermissionsTask.Dispose();
		base.OnDisposing();
	}

	/// <summary>
	/// True only when all six permissions are held; HasInServicePermissions below needs just three
	/// of them: background location, precise location and the battery exclusion.
	/// </summary>
	public bool HasInitialPermissions => _settings.DevicePermissionsService.HasBackgroundLocationPermission && _settings.DevicePermissionsService.HasPreciseLocationPermission && _settings.DevicePermissionsService.HasActivityMonitoringPermission && _settings.DevicePermissionsService.IsExcludedFromBatteryOptimizations && _settings.DevicePermissionsService.HasBluetoothPermission && _settings.DevicePermissionsService.HasPushNotificationPermission;
	public bool HasInServicePermissions => _settings.DevicePermissionsService.HasBackgroundLocationPermission && _settings.DevicePermissionsService.HasPreciseLocationPermission && _settings.DevicePermissionsService.IsExcludedFromBatteryOptimizations;

	public bool HasRequestedInitialPermissions
	{
		// An unset flag reads false.
		get { return _settings.SettingsService.Provider.GetBoolean(HasRequestedInitialPermissionsSettingName).GetValueOrDefault(); }
		// Raising the change signals the permission task through the subscription on this service.
		private set { _settings.SettingsService.Provider.SetValue(HasRequestedInitialPermissionsSettingName, value); OnPropertyChanged(nameof(HasRequestedInitialPermissions)); }
	}

	/// <summary>
	/// Ends early if the flag is already set; if every initial permission is already held, it just
	/// sets the flag. Otherwise it shows the prelude and then asks in a chain. Each step waits for
	/// foreground and checks before it asks. Foreground location gates precise location; precise
	/// location gates background location and Bluetooth; background location gates activity
	/// monitoring and the battery exclusion. Push notifications are asked for whatever happened
	/// before. A denial still ends with the flag set, so the sequence does not repeat; an exception
	/// skips the flag but still clears the guard.
	/// </summary>
	public Task RequestInitialPermissionsAsync()
	{
		return Dispatcher.InvokeAsync(async () =>
		{
			if (_requestingInitialPermissions)
			{
				return;
			}
			_requestingInitialPermissions = true;
			try
			{
				if (HasRequestedInitialPermissions)
				{
					return;
				}
				if (HasInitialPermissions)
				{
					HasRequestedInitialPermissions = true;
					return;
				}

				await _settings.ForegroundService.WaitForForegroundAsync();
				await _settings.DevicePermissionsService.DisplayInitialPermissionsPreludeAsync();
				await _settings.ForegroundService.WaitForForegroundAsync();
				var success = _settings.DevicePermissionsService.HasForegroundLocationPermission;
				if (!success)
				{
					success = await _settings.DevicePermissionsService.RequestForegroundLocationPermissionAsync() == DevicePermissionRequestResult.Granted;
					await TaskEx.Delay(InterPromptDelay);
				}
				if (success)
				{
					await _settings.ForegroundService.WaitForForegroundAsync();
					success = _settings.DevicePermissionsService.HasPreciseLocationPermission;
					if (!success)
					{
						success = await _settings.DevicePermissionsService.RequestPreciseLocationPermissionAsync(false) == DevicePermissionRequestResult.Granted;
						await TaskEx.Delay(InterPromptDelay);
					}

					if (success)
					{
						await _settings.ForegroundService.WaitForForegroundAsync();
						var hasBackgroundLocation = _settings.DevicePermissionsService.HasBackgroundLocationPermission;
						if (!hasBackgroundLocation)
						{
							hasBackgroundLocation = await _settings.DevicePermissionsService.RequestBackgroundLocationPermissionAsync() == DevicePermissionRequestResult.Granted;
							await TaskEx.Delay(InterPromptDelay);
						}

						if (hasBackgroundLocation)
						{
							await _settings.ForegroundService.WaitForForegroundAsync();
							if (!_settings.DevicePermissionsService.HasActivityMonitoringPermission)
							{
								await _settings.DevicePermissionsService.RequestActivityMonitoringPermissionAsync();
								await TaskEx.Delay(InterPromptDelay);
							}

							await _settings.ForegroundService.WaitForForegroundAsync();
							if (!_settings.DevicePermissionsService.IsExcludedFromBatteryOptimizations)
							{
								await _settings.DevicePermissionsService.RequestExclusionFromBatteryOptimizationsAsync();
								await TaskEx.Delay(InterPromptDelay);
							}
						}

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

				await _settings.ForegroundService.WaitForForegroundAsync();
				HasRequestedInitialPermissions = true;
			}
			finally
			{
				_requestingInitialPermissions = false;
			}
		});
	}

	/// <summary>
	/// Asks for everything in the foreground, so background location is skipped and denials of the
	/// optional permissions are ignored.
	/// </summary>
	public Task<DevicePermissionRequestResult> RequestInServicePermissionsAsync()
	{
		return RequestPermissionsAsync(true, true, true);
	}

	/// <summary>
	/// When inServicePermissions is false, nothing is asked and NotApplicable is returned.
	/// Otherwise it asks, in order, for foreground location, precise location, background location
	/// (only when not in the foreground) and the battery exclusion, and returns the first result
	/// that is not Granted. Activity monitoring and Bluetooth are asked for only with
	/// includeOptional. A denial there ends the call only when not in the foreground. For example,
	/// with foreground true and Bluetooth denied the call returns Granted; with foreground false
	/// and activity monitoring denied it returns that result without asking for Bluetooth.
	/// </summary>
	public Task<DevicePermissionRequestResult> RequestPermissionsAsync(bool foreground, bool includeOptional, bool inServicePermissions)
	{
		return Dispatcher.InvokeAsync(async () =>
		{
			if (inServicePermissions)
			{
				DevicePermissionRequestResult result;
				if (foreground) await _settings.ForegroundService.WaitForForegroundAsync();
				if ((result = await _settings.DevicePermissionsService.RequestForegroundLocationPermissionAsync()) != DevicePermissionRequestResult.Granted) return result;
				if (foreground) await _settings.ForegroundService.WaitForForegroundAsync();
				if ((result = await _settings.DevicePermissionsService.RequestPreciseLocationPermissionAsync(false)) != DevicePermissionRequestResult.Granted) return result;
				if (foreground) await _settings.ForegroundService.WaitForForegroundAsync();
				// Background location is asked for only when called for the background state.
				if (!foreground)
					if ((result = await _settings.DevicePermissionsService.RequestBackgroundLocationPermissionAsync()) != DevicePermissionRequestResult.Granted) return result;
				if (foreground) await _settings.ForegroundService.WaitForForegroundAsync();
				if ((result = await _settings.DevicePermissionsService.RequestExclusionFromBatteryOptimizationsAsync()) != DevicePermissionRequestResult.Granted) return result;
				if (includeOptional)
				{
					if (foreground) await _settings.ForegroundService.WaitForForegroundAsync();
					if ((result = await _settings.DevicePermissionsService.RequestActivityMonitoringPermissionAsync()) != DevicePermissionRequestResult.Granted && !foreground) return result;
					if (foreground) await _settings.ForegroundService.WaitForForegroundAsync();
					if ((result = await _settings.DevicePermissionsService.RequestBluetoothPermissionAsync()) != DevicePermissionRequestResult.Granted && !foreground) return result;
				}
				return DevicePermissionRequestResult.Granted;
			}
			return DevicePermissionRequestResult.NotApplicable;
		});
	}

	/// <summary>
	/// Does nothing until the initial sequence has set its flag. Prompting needs all four: prompts
	/// not suppressed, signed in, in service, and the current state not yet prompted. The call
	/// below always runs; with needsPrompt false it returns NotApplicable without asking, and its
	/// result is not used.
	/// </summary>
	private async Task EnsurePermissionsAsync(AsyncOptions options)
	{
		if (!HasRequestedInitialPermissions)
		{
			return;
		}
		var isSignedIn = _settings.SignInService.State == SignInState.SignedIn;
		var isInService = _settings.ConfigService.IsInService;
		var isForeground = _settings.ForegroundService.IsForeground;
		var uiSuppressed = _settings.UISuppressionService.NonCriticalPromptsSuppressed;
		var promptedAlready = (isForeground && _permissionsPromptedForeground) || (!isForeground && _permissionsPromptedBackground);

		var needsPrompt = !uiSuppressed && isSignedIn && isInService && !promptedAlready;
		await RequestPermissionsAsync(isForeground, false, needsPrompt);
		// Signing out clears both marks, so the next sign-in prompts again.
		if (!isSignedIn)
		{
			_permissionsPromptedForeground = false;
			_permissionsPromptedBackground = false;
		}
		else if (needsPrompt)
		{
			_permissionsPromptedForeground = isForeground;
			_permissionsPromptedBackground = !isForeground;
		}
	}
}
