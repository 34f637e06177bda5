/*
 * Wraps the changeset element that sends a batch of map clusters. Each batch is tagged with a safe
 * zone and a stream id and carries a clear flag. Values are read and written as typed properties
 * through the fragment base class, and the clusters are read and set as one sequence.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.SafeZone.Maps.Protocol
{
    public class XSafeZoneMapChangeset : XFragment<XSafeZoneMapChangeset>
    {
        public static readonly XName XName = XSafeZoneMapNames.Namespace.GetName("changeset");

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName StreamIdName = "stream";
        private static readonly XName ClearName = "clear";


        public static explicit operator XSafeZoneMapChangeset(XElement value)
        {
            return Cast(value);
        }

        public XSafeZoneMapChangeset() { }


        public XServerId SafeZoneId
        {
            get { return Get<XServerId>(SafeZoneIdName); }
            set { Set(SafeZoneIdName, value); }
        }

        public XStringId StreamId
        {
            get { return Get<XStringId>(StreamIdName); }
            set { Set(StreamIdName, value); }
        }

        public Boolean Clear
        {
            get { return Get<Boolean?>(ClearName) ?? false; }
            // False is passed to Set as null, and the getter reads null back as false. As a
            // result, only true is ever passed to Set as a value, and both states still
            // round-trip.
            set { Set(ClearName, value ? true : default(Boolean?)); }
        }

        public IEnumerable<XSafeZoneMapCluster> Clusters
        {
            get { return GetAll<XSafeZoneMapCluster>(); }
            set { Set(value); }
        }
    }
}
