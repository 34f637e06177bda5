/*
 * Adds a stop helper to the map client. It checks every argument for null, builds a stop stream
 * request for the given zone and stream, and sends it through StreamAsync.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Diagnostics;
using SolteLio.Geography.Maps;
using SolteLio.Messaging;
using SolteLio.SafeZone.Maps.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Maps.Service
{
    public static class ISafeZoneCheckInClientExtensions
    {
        [TraceAsync, TraceMember(Tier = TraceTierTypes.Service)]
        public static Task StopAsync([NotNull] this ISafeZoneMapClient client, [NotNull] XServerId safeZoneId,
            [NotNull] XStringId streamId, AsyncOptions asyncOptions)
        {
            if (client == null) throw new ArgumentNullException("client");
            if (safeZoneId == null) throw new ArgumentNullException("safeZoneId");
            if (streamId == null) throw new ArgumentNullException("streamId");
            if (asyncOptions == null) throw new ArgumentNullException("asyncOptions");
            // XFragment<XSafeZoneMapStream>.Build resolves to the Stop builder extension, and the
            // returned task is the one StreamAsync gives back.
            return client.StreamAsync(XFragment<XSafeZoneMapStream>.Build.Stop(safeZoneId, streamId), asyncOptions);
        }
    }
}
