/*
 * Wraps a notification URL element: its text is the address and its xml:lang attribute gives the
 * language.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Xml.Linq;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    public class XSafeZoneNotificationUrl : XFragment<XSafeZoneNotificationUrl>
    {
        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("url");

        public static explicit operator XSafeZoneNotificationUrl([CanBeNull] XElement value)
        {
            return XFragment<XSafeZoneNotificationUrl>.Cast(value);
        }

        public string Language
        {
            get => Get<string>(XNames.XmlLang);
            set => Set(XNames.XmlLang, value);
        }

        public Uri Url
        {
            // Empty content reads as null and setting null clears the content, so null
            // round-trips. Any other text must parse as an absolute URI, or the getter throws.
            get => !string.IsNullOrEmpty(Element.Value) ? new Uri(Element.Value) : null;
            set
            {
                if (value == null)
                {
                    Element.RemoveNodes();
                    return;
                }

                Element.Value = value.ToString();
            }
        }
    }
}
