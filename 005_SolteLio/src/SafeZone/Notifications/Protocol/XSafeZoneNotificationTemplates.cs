/*
 * Represents the notification templates of one SafeZone as an XML fragment that can be enumerated
 * and appended to. Templates re-reads the child template elements into a new array each time it is
 * read, and both the enumerator and Add work from that snapshot.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Xml.Linq;
using Newtonsoft.Json;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    public class XSafeZoneNotificationTemplates : XFragment<XSafeZoneNotificationTemplates>, IEnumerable<XSafeZoneNotificationTemplate>
    {
        private static readonly XName SafeZoneIdName = "safezone";
        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("templates");

        public static explicit operator XSafeZoneNotificationTemplates([CanBeNull] XElement value)
        {
            return XFragment<XSafeZoneNotificationTemplates>.Cast(value);
        }


        public XSafeZoneNotificationTemplates()
        {
        }


        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }



        public IEnumerable<XSafeZoneNotificationTemplate> Templates
        {
            // ToArray takes a snapshot, so changing the XML while enumerating does not disturb the
            // loop.
            get => Element.Elements(XSafeZoneNotificationTemplate.XName).Select(x => (XSafeZoneNotificationTemplate)x).ToArray();
            set => Set(value);
        }

        public void Add([CanBeNull] XSafeZoneNotificationTemplate value)
        {
            // A null template is ignored.
            if (value == null) return;

            // A new template goes straight after the last existing one, which keeps all template
            // elements together. Only when there are none does the setter add it.
            var last = Templates.LastOrDefault();
            if (last != null)
            {
                last.Element.AddAfterSelf((XElement)value);
                return;
            }

            Templates = new[] { value };
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<XSafeZoneNotificationTemplate> GetEnumerator()
        {
            return Templates.GetEnumerator();
        }
    }
}
