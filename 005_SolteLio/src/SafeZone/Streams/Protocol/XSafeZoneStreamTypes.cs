/*
 * Defines the stream type strings as constants, and All lists these three in the order alert,
 * asset, check-in.
 */
using PostSharp.Extensibility;
using System.Collections.Generic;

namespace SolteLio.SafeZone.Streams.Protocol
{
    [HasInheritedAttribute]
    public class XSafeZoneStreamTypes
    {
        public const string Alert = "alert";
        public const string Asset = "asset";
        public const string CheckIn = "checkin";

        public static readonly IEnumerable<string> All = new[]
        {
            Alert,
            Asset,
            CheckIn
        };
    }
}
