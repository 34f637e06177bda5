using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.ComponentModel.Serialization;
using SolteLio.SafeZone.Assets.Service;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// The settings for <see cref="AssetClientService"/>.
    /// </summary>
    public class AssetClientServiceSettings : Settings
    {
        /// <summary>
        /// Creates a new <see cref="AssetClientServiceSettings"/>.
        /// </summary>
        /// <param name="clientChannelService">The <see cref="IClientChannelService"/> the <see cref="AssetClientService"/> gets its channel from.</param>
        [Preserve]
        public AssetClientServiceSettings([NotNull] IClientChannelService clientChannelService)
        {
            // Stored as given; the settings are immutable after construction.
            this.ClientChannelService = clientChannelService;
        }

        /// <summary>
        /// Gets the <see cref="IClientChannelService"/> the <see cref="AssetClientService"/> will use to obtain the <see cref="AssetClient"/> from.
        /// </summary>
        public IClientChannelService ClientChannelService { get; }
    }

    /// <summary>
    /// An <see cref="IAssetClientService"/> that provides a <see cref="ISafeZoneAssetClient"/> in order to communicate with the Asset service.
    /// </summary>
    public class AssetClientService : Service, IAssetClientService
    {
        /// <summary>
        /// Creates a new <see cref="AssetClientService"/>.
        /// </summary>
        /// <param name="settings">The <see cref="AssetClientServiceSettings"/> that contain the settings for the <see cref="AssetClientService"/>.</param>
        [Preserve]
        public AssetClientService([NotNull] AssetClientServiceSettings settings)
        {
            // The client is created once, here, from whatever channel the channel service holds at
            // construction; later channel changes are not picked up.
            this.AssetClient = settings.ClientChannelService.Channel.AsSafeZoneAssetClient();
        }

        /// <inheritdoc />
        public ISafeZoneAssetClient AssetClient { get; }
    }
}
