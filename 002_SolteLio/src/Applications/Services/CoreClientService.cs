/*
 * Wraps the client channel service's Channel as a core client once, in the constructor, so
 * CoreClient always refers to that one channel object and is never rebuilt.
 */
using SolteLio.SafeZone.Core.Service;
using SolteLio.UI;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
    public class CoreClientService : Service, ICoreClientService
    {
        #region Constructors

        [Preserve]
        public CoreClientService([NotNull] CoreClientServiceSettings settings)
        {
            CoreClient = settings.ClientChannelService.Channel.AsSafeZoneCoreClient();
        }

        #endregion


        #region Properties

        public ISafeZoneCoreClient CoreClient { get; }

        #endregion
    }
}
