/*
 * Supplies the single XML namespace used to build the SafeZone SMS element names.
 */
using System.Xml.Linq;

namespace SolteLio.SafeZone.Sms.Protocol {
    public static class XSafeZoneSmsNames {
        public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:sms";
    }
}
