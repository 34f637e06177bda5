/*
 * Enables the client channel and realtime asset updates while the config service reports
 * IsInService, and disables them when it does not. The Bind callback sends each change of
 * IsInService to one of two public methods. Those methods work on the two subscription fields
 * inside Dispatcher.Invoke.
 */
using SolteLio.Applications.Services;
using SolteLio.UI;

namespace SolteLio.Applications.SafeTrans.Services;

public class SafeTransVehicleServiceSettings : Settings {
    [Preserve]
    public SafeTransVehicleServiceSettings([NotNull] IAssetService assetService,
        [NotNull] IClientChannelService clientChannelService,
        [NotNull] ISafeTransConfigService serviceStatusService) {
        AssetService = assetService;
        ClientChannelService = clientChannelService;
        ConfigService = serviceStatusService;
    }

    public IAssetService AssetService { get; }
    public IClientChannelService ClientChannelService { get; }
    public ISafeTransConfigService ConfigService { get; }
}

public class SafeTransVehicleService : Service {
    private readonly SafeTransVehicleServiceSettings _settings;
    private IDisposable? _enableClientSubscription;
    private IDisposable? _enableRealtimeAssetsSubscription;

    [Preserve]
    public SafeTransVehicleService([NotNull] SafeTransVehicleServiceSettings settings) {
        _settings = settings.AsSealed();
        // The callback receives the new IsInService value and picks the in-service or
        // out-of-service handler from it.
        Bind(_settings.ConfigService, service => nameof(service.IsInService),
            service => service.IsInService,
            value => {
                if (value)
                    OnSetInService();
                else
                    OnSetOutOfService();
            });
    }

    public void OnSetInService() {
        // The null-coalescing assignments enable each subscription only when none is held. A
        // second true therefore keeps the existing subscriptions and does not enable again.
        Dispatcher.Invoke(() => {
            _enableClientSubscription =
                _enableClientSubscription ?? _settings.ClientChannelService.Enable();
            _enableRealtimeAssetsSubscription =
                _enableRealtimeAssetsSubscription ?? _settings.AssetService.EnableRealtime();
        });
    }

    public void OnSetOutOfService() {
        // Each subscription is disposed and then cleared, so the next in-service change creates
        // new subscriptions. Calling this when nothing is held does nothing.
        Dispatcher.Invoke(() => {
            _enableClientSubscription?.Dispose();
            _enableClientSubscription = null;
            _enableRealtimeAssetsSubscription?.Dispose();
            _enableRealtimeAssetsSubscription = null;
        });
    }
}
