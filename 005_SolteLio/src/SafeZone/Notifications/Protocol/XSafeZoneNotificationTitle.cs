/*
 * Wraps a notification title element: its text is the title and its xml:lang attribute gives the
 * language.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Xml.Linq;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    public class XSafeZoneNotificationTitle : XFragment<XSafeZoneNotificationTitle>
    {
        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("title");

        public static explicit operator XSafeZoneNotificationTitle([CanBeNull] XElement value)
        {
            return XFragment<XSafeZoneNotificationTitle>.Cast(value);
        }

        public string Language
        {
            get => Get<string>(XNames.XmlLang);
            set => Set(XNames.XmlLang, value);
        }

        public string Text
        {
            get => Element.Value;
            set
            {
                // Setting null removes the content instead of writing text. The getter then
                // returns an empty string, because the Value of an empty element is empty.
                if (value == null)
                {
                    Element.RemoveNodes();
                    return;
                }

                Element.Value = value;
            }
        }
    }
}
