/*
 * Keeps the client channel enabled only while the app is in the foreground. It holds the
 * IDisposable returned by Enable and disposes it when the app leaves the foreground. The
 * constructor subscribes to foreground changes and then calls EnableDisable once, so the current
 * state applies from the start.
 */
using SolteLio.UI;
using SolteLio.Applications.Services;
using SolteLio.Reactive;

namespace SolteLio.Applications.SafeTrans.Services;

public class SafeTransForegroundBackgroundServiceSettings : Settings
{
	[Preserve]
	public SafeTransForegroundBackgroundServiceSettings(
		[NotNull] IForegroundService foregroundService,
		[NotNull] IAssetService assetService,
		[NotNull] ILocationService locationService,
		[NotNull] IClientChannelService clientChannelService,
		[NotNull] IDevicePermissionsService devicePermissionsService)
	{
		ForegroundService = foregroundService;
		AssetService = assetService;
		LocationService = locationService;
		ClientChannelService = clientChannelService;
		DevicePermissionsService = devicePermissionsService;
	}

	public IAssetService AssetService { get; }
	public IClientChannelService ClientChannelService { get; }
	public IDevicePermissionsService DevicePermissionsService { get; }
	public IForegroundService ForegroundService { get; }
	public ILocationService LocationService { get; }
}

public class SafeTransForegroundBackgroundService : Service, ISafeTransForegroundBackgroundService
{
	private readonly SafeTransForegroundBackgroundServiceSettings _settings;
	private IDisposable? _enableClientSubscription;

	[Preserve]
	public SafeTransForegroundBackgroundService([NotNull] SafeTransForegroundBackgroundServiceSettings settings)
	{
		_settings = settings.AsSealed();
		Subscribe(settings.ForegroundService, s => nameof(IForegroundService.IsForeground), EnableDisable);
		EnableDisable();
	}

	/// <summary>
	/// Virtual, so a subclass can supply its own foreground signal to EnableDisable.
	/// </summary>
	protected virtual bool IsForeground => _settings.ForegroundService.IsForeground;

    protected void EnableDisable()
    {
        if (IsForeground)
        {
            // The null check keeps repeated foreground notifications from enabling the channel
            // twice while a subscription is held.
            if (_enableClientSubscription is null)
            {
                _enableClientSubscription = _settings.ClientChannelService.Enable();
            }
        }
        else
        {
            // Clearing the field after disposal lets the next return to the foreground enable the
            // channel again.
            _enableClientSubscription?.Dispose(); _enableClientSubscription = null;
        }
    }
}
