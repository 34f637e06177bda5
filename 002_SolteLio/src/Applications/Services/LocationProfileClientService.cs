/*
 * Exposes the SafeZone location profile client, built once in the constructor from the client
 * channel service's channel and kept in a get-only property.
 */
using SolteLio.SafeZone.Locations.Service;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    public class LocationProfileClientService : Service, ILocationProfileClientService
    {
        #region Public Constructors

        public LocationProfileClientService([NotNull] IClientChannelService clientChannelService)
        {
            LocationProfileClient = clientChannelService.Channel.AsSafeZoneLocationProfileClient();
        }

        #endregion Public Constructors

        #region Public Properties

        public ISafeZoneLocationProfileClient LocationProfileClient { get; }

        #endregion Public Properties
    }
}
