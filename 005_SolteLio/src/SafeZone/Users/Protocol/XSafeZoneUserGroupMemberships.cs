/*
 * Holds a list of per-user membership entries for one safe zone and can be enumerated directly.
 * Each read of Memberships walks the child elements again and returns a fixed array. Add appends
 * after the last existing entry, and enumeration goes over such a snapshot.
 */
using System.Collections;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging;
using PostSharp.Patterns.Model;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserGroupMemberships : XFragment<XSafeZoneUserGroupMemberships>, IEnumerable<XSafeZoneUserGroupMembership>
    {
        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("memberships");
        private static readonly XName SafeZoneIdName = "safezone";

        public static explicit operator XSafeZoneUserGroupMemberships(XElement value)
        {
            return Cast(value);
        }

        public IEnumerable<XSafeZoneUserGroupMembership> Memberships
        {
            // ToArray takes a snapshot, so changes made during enumeration do not affect a loop
            // already running.
            get { return Element.Elements(XSafeZoneUserGroupMembership.XName).Select(x => (XSafeZoneUserGroupMembership)x).ToArray(); }
            set { Set(value); }
        }

        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        /// <summary>
        /// A null value is ignored. Adding after the last membership keeps the new entry next to
        /// the existing ones. With no entries yet, the setter writes a one-element list instead.
        /// </summary>
        public void Add(XSafeZoneUserGroupMembership value)
        {
            if (value == null) return;
            var last = Memberships.LastOrDefault();
            if (last != null)
            {
                last.Element.AddAfterSelf((XElement)value);
            }
            else
            {
                Memberships = new[] {value};
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Enumerates the snapshot taken at this call, not the live elements.
        /// </summary>
        public IEnumerator<XSafeZoneUserGroupMembership> GetEnumerator()
        {
            return Memberships.GetEnumerator();
        }
    }
}
