/*
 * Holds the URN identifiers for the tip categories feature and the tip notifications feature,
 * converted once from string literals to XStringId.
 */
using SolteLio.Messaging;

#pragma warning disable 612 // Method or field is obsolete

namespace SolteLio.SafeZone.Tips.Protocol
{
    public static class XSafeZoneTipFeatureNames
    {
        public static readonly XStringId Categories = "urn:soltelio:x:safezone:tips:category";
        public static readonly XStringId Notifications = "urn:soltelio:x:safezone:tips:notification";
    }
}
