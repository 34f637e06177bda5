/*
 * Declares the Garmin inReach namespace identifiers and a feature type whose explicit conversions,
 * from an XElement or from the base XSafeZoneFeature, both end in the inherited Cast.
 */
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Core.Protocol;

namespace SolteLio.SafeZone.Integrations.InReach.Protocol
{
    public static class XSafeZoneGarminInReachNames
    {
        public static readonly XStringId PrivilegedNamespace =
            "urn:soltelio:x:garmininreach:privileged";

        public static readonly XStringId InternalNamespace =
            "urn:soltelio:x:garmininreach:internal";
    }
    
    public class XSafeZoneGarminInReachInternalFeature : XSafeZoneFeature<XSafeZoneGarminInReachInternalFeature>
    {
        public static explicit operator XSafeZoneGarminInReachInternalFeature(XElement value) =>
            Cast(value);

        /// <summary>
        /// The feature is first turned into an XElement, so one element-based Cast serves both
        /// conversions.
        /// </summary>
        public static explicit operator XSafeZoneGarminInReachInternalFeature(
            XSafeZoneFeature value) => Cast((XElement) value);
    }
}
