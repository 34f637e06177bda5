/*
 * Read-only pairing of a safe zone id with a sequence of item ids, so both travel together as one
 * value.
 */
using System.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Diagnostics.Core;
using SolteLio.Messaging;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.Screens.Live
{
    [Log(LogLevel.Diagnostics, LogLevel.Trace)]
    [CancelAsync]
    public class LiveCollectionItems
    {
        public LiveCollectionItems([NotNull] XServerId safeZoneId, [NotNull] IEnumerable<XStringId> itemIds)
        {
            SafeZoneId = safeZoneId;
            // The sequence reference is stored as passed, so a lazy enumerable is evaluated again
            // on each enumeration of ItemIds.
            ItemIds = itemIds;
        }

        public IEnumerable<XStringId> ItemIds { get; }

        public XServerId SafeZoneId { get; }
    }
}
