/*
 * A settings object, derived from SolteLio.Settings, that bundles four service dependencies: a
 * user cache provider, a core client, an alert client and a pubsub client. All four are set once
 * in the constructor and exposed only through get-only properties, so they cannot be replaced
 * afterwards.
 */
using SolteLio.Diagnostics;
using SolteLio.Diagnostics.Core;
using SolteLio.Messaging.Modules.PublishSubscribe.Service;
using SolteLio.Messaging.Storage;
using SolteLio.SafeZone.Alerts.Service;
using SolteLio.SafeZone.Core.Service;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.Screens.Live
{
    [Log(LogLevel.Diagnostics, LogLevel.Trace)]
    [CancelAsync]
    public class LiveModelSettings : SolteLio.Settings
    {
        public LiveModelSettings([NotNull] IXCacheProvider userCacheProvider, [NotNull] ISafeZoneCoreClient coreClient, 
            [NotNull] ISafeZoneAlertClient alertClient, [NotNull] IPubsubClient pubsubClient)
        {
            // Each argument is kept as the same reference, so every holder of this settings object
            // shares the same client and cache instances.
            UserCacheProvider = userCacheProvider;
            CoreClient = coreClient;
            AlertClient = alertClient;
            PubsubClient = pubsubClient;
        }

        public ISafeZoneAlertClient AlertClient { get; }
        public ISafeZoneCoreClient CoreClient { get; }
        public IPubsubClient PubsubClient { get; }
        public IXCacheProvider UserCacheProvider { get; }
    }
}
