/*
 * XML fragment, named "checkins", that lists the check-ins of one safe zone, with an optional
 * result-set block. It enumerates its check-ins and has an Add method, so it can be filled with a
 * collection initializer. Add places each new check-in directly after the last one already
 * present.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
    [PublicAPI]
    public class XSafeZoneCheckIns
        : XFragment<XSafeZoneCheckIns>
        , IEnumerable<XSafeZoneCheckIn>
    {
        public new static readonly XName XName = XSafeZoneCheckInNames.Namespace.GetName("checkins");

        private static readonly XName SafeZoneIdName = "safezone";

        /// <summary>
        /// Child order: check-in items before the result-set block.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = {XSafeZoneCheckIn.XName, XRsmSet.XName};

        public static explicit operator XSafeZoneCheckIns(XElement value) { return Cast(value); }

        public IEnumerable<XSafeZoneCheckIn> CheckIns { get { return GetAll<XSafeZoneCheckIn>(); } set { Set(value); } }
        public XRsmSet RsmSet { get { return Get<XRsmSet>(); } set { Set(value); } }
        public XServerId SafeZoneId { get { return Get<XServerId>(SafeZoneIdName); } set { Set(SafeZoneIdName, value); } }

        /// <summary>
        /// A null value is ignored. The new element goes right after the last existing check-in, so
        /// check-ins stay together ahead of any result-set block. With no check-ins yet, Add uses
        /// the CheckIns setter instead.
        /// </summary>
        public void Add(XSafeZoneCheckIn value)
        {
            if (value == null) return;
            var parent = CheckIns.LastOrDefault();
            if (parent != null)
            {
                parent.Element.AddAfterSelf((XElement)value);
            }
            else
            {
                CheckIns = new[] { value };
            }
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        /// <summary>
        /// Each enumeration reads the current child check-ins again, so check-ins added later are
        /// included.
        /// </summary>
        public IEnumerator<XSafeZoneCheckIn> GetEnumerator() { return CheckIns.GetEnumerator(); }
    }
}
