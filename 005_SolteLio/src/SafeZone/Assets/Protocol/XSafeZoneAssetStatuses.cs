/*
 * Lists the status strings an asset can report. All includes five of them and leaves out Unknown.
 */
using System.Collections.Generic;

namespace SolteLio.SafeZone.Assets.Protocol
{
    public static class XSafeZoneAssetStatuses
    {
        public const string Available = "available";

        /// <summary>
        /// Unknown is not in All, so any check against this list does not accept "unknown".
        /// </summary>
        public static IEnumerable<string> All { get; } =
            new[] { Available, Busy, Duress, Offline, Unavailable };

        public const string Busy = "busy";
        public const string Duress = "duress";
        public const string Offline = "offline";
        public const string Unavailable = "unavailable";
        public const string Unknown = "unknown";
    }
}
