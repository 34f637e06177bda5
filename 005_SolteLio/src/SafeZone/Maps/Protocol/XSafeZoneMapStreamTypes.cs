/*
 * Lists the three accepted stream type strings, which XSafeZoneMapStream checks its Type against
 * when starting a stream.
 */
using System.Collections.Generic;

namespace SolteLio.SafeZone.Maps.Protocol
{
    public static class XSafeZoneMapStreamTypes
    {
        public const string Alert = "alert";
        public const string Asset = "asset";
        public const string CheckIn = "checkin";
        
        public static readonly IEnumerable<string> All = new[] { Alert, Asset, CheckIn };
    }
}
