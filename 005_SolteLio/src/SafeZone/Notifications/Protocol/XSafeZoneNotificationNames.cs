/*
 * Holds the XML namespace shared by the SafeZone notification protocol types. Each type builds its
 * own element name by calling GetName on it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    [SuppressMessage("Design", "CA1017", Justification = nameof(XSafeZoneNotifications) + " protects the assembly and default namespace. Individual types do not need a namespace declaration.")]
    public static class XSafeZoneNotificationNames
    {
        public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:notifications";
    }
}
