/*
 * Wraps the user groups of a safe zone together with the zone id and an ignore-forbidden flag.
 * Callers can enumerate the groups or append to them directly on the element. Add and enumeration
 * both go through the Groups property.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    public class XSafeZoneUserGroups : XFragment<XSafeZoneUserGroups>, IEnumerable<XSafeZoneUserGroup>
    {
        public IEnumerable<XSafeZoneUserGroup> Groups
        {
            get { return GetAll<XSafeZoneUserGroup>(); }
            set { Set(value); }
        }

        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        private static readonly XName SafeZoneIdName = "safezone";

        public bool? IgnoreForbidden
        {
            get { return Get<bool?>(IgnoreForbiddenName); }
            set { Set(IgnoreForbiddenName, value); }
        }

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("groups");

        private static readonly XName IgnoreForbiddenName = "ignore-forbidden";
        /// <summary>
        /// Appends one group after the current last group element, so the existing order is kept. A
        /// null value is dropped without error.
        /// </summary>
        public void Add(XSafeZoneUserGroup value)
        {
            if (value == null) return;

            // With no groups present there is no sibling to insert after, so the Groups setter
            // places the first one. For example, the first Add goes through Set and the second is
            // inserted after the first.
            XSafeZoneUserGroup last = this.Groups.LastOrDefault();
            if (last == null)
            {
                this.Groups = new[] { value };
                return;
            }

            // The cast to XElement passes the new group's element to AddAfterSelf, so it lands
            // directly after the last group rather than after any other child.
            last.Element.AddAfterSelf((XElement)value);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
        /// <summary>
        /// Each call to GetEnumerator reads the Groups getter afresh.
        /// </summary>
        public IEnumerator<XSafeZoneUserGroup> GetEnumerator() => Groups.GetEnumerator();

        public static explicit operator XSafeZoneUserGroups(XElement value) => Cast(value);
    }
}
