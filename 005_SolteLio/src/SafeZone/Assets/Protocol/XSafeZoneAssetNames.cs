/*
 * Holds the two XML namespaces that the asset protocol uses, one public and one internal.
 */
using System.Xml.Linq;

namespace SolteLio.SafeZone.Assets.Protocol
{
    public static class XSafeZoneAssetNames
    {
        public static readonly XNamespace InternalNamespace =
            "urn:soltelio:x:safezone:assets:internal";

        public static readonly XNamespace Namespace =
            "urn:soltelio:x:safezone:assets";
    }
}
