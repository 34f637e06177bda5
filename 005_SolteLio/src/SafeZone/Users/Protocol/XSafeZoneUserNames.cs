using System.Xml.Linq;

namespace SolteLio.SafeZone.Users.Protocol
{
    /// <summary>
    /// Common user names.
    /// </summary>
    [PubliclyAccessible]
    public static class XSafeZoneUserNames
    {
        /// <summary>
        /// The XML namespace to use for SafeZone user items.
        /// </summary>
        public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:users";
    }
}
