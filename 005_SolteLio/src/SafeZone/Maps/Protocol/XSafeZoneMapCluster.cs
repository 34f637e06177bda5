/*
 * Wraps one cluster element inside a map changeset and exposes its identity, classification,
 * position and display data as typed properties. All of them read and write through the fragment
 * base class. Most values use plain names with no namespace, while user-group ids are kept as a
 * sequence under a namespaced name. The numeric, position and time values are nullable types, so
 * they can be left unset. The draggable flag is different: it is a plain bool that falls back to
 * false.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.SafeZone.Maps.Protocol
{
    public class XSafeZoneMapCluster : XFragment<XSafeZoneMapCluster>
    {
        public static readonly XName XName = XSafeZoneMapNames.Namespace.GetName("cluster");

        /// <summary>
        /// These names carry no namespace, unlike UserGroupsName, which is built from the map
        /// namespace.
        /// </summary>
        private static readonly XName IdName = "id";
        private static readonly XName CountName = "count";
        private static readonly XName TypeName = "type";
        private static readonly XName UserIdName = "user";
        private static readonly XName ItemIdName = "item";
        private static readonly XName SubtypeName = "subtype";
        private static readonly XName StatusName = "status";
        private static readonly XName LabelName = "label";
        private static readonly XName LevelName = "level";
        private static readonly XName LatitudeName = "lat";
        private static readonly XName LongitudeName = "lon";
        private static readonly XName AccuracyName = "accuracy";
        private static readonly XName StaleAtName = "stale-at";
        private static readonly XName IsDraggableName = "draggable";
        /// <summary>
        /// This name is built from the map namespace, and UserGroupsIds reads and writes a whole
        /// sequence of ids under it.
        /// </summary>
        private static readonly XName UserGroupsName = XSafeZoneMapNames.Namespace.GetName("user-group");

        [UsedImplicitly]
        private static readonly XName[] ElementOrder = { UserGroupsName };

        public XSafeZoneMapCluster() { }


        public static explicit operator XSafeZoneMapCluster(XElement value)
        {
            return Cast(value);
        }


        /// <summary>
        /// Id is a plain string, while UserId and ItemId use typed id wrappers.
        /// </summary>
        public string Id
        {
            get { return Get<string>(IdName); }
            set { Set(IdName, value); }
        }

        public Int32? Count
        {
            get { return Get<Int32?>(CountName); }
            set { Set(CountName, value); }
        }

        public string Type
        {
            get { return Get<string>(TypeName); }
            set { Set(TypeName, value); }
        }

        public XAccountId UserId
        {
            get { return Get<XAccountId>(UserIdName); }
            set { Set(UserIdName, value); }
        }

        public XStringId ItemId
        {
            get { return Get<XStringId>(ItemIdName); }
            set { Set(ItemIdName, value); }
        }

        public string Subtype
        {
            get { return Get<string>(SubtypeName); }
            set { Set(SubtypeName, value); }
        }

        public string Status
        {
            get { return Get<string>(StatusName); }
            set { Set(StatusName, value); }
        }

        public string Label
        {
            get { return Get<string>(LabelName); }
            set { Set(LabelName, value); }
        }

        public Int32? Level
        {
            get { return Get<Int32?>(LevelName); }
            set { Set(LevelName, value); }
        }

        public Double? Latitude
        {
            // Latitude, Longitude and Accuracy are independent nullable doubles. Nothing here
            // checks their ranges or requires both coordinates to be set together.
            get { return Get<Double?>(LatitudeName); }
            set { Set(LatitudeName, value); }
        }

        public Double? Longitude
        {
            get { return Get<Double?>(LongitudeName); }
            set { Set(LongitudeName, value); }
        }

        public Double? Accuracy
        {
            get { return Get<Double?>(AccuracyName); }
            set { Set(AccuracyName, value); }
        }

        public DateTimeOffset? StaleAt
        {
            get { return Get<DateTimeOffset?>(StaleAtName); }
            set { Set(StaleAtName, value); }
        }

        public Boolean IsDraggable
        {
            // This uses the same scheme as Clear on the changeset: false is passed as null, and
            // null reads back as false. So a cluster without the flag counts as not draggable.
            get { return Get<Boolean?>(IsDraggableName) ?? false; }
            set { Set(IsDraggableName, value ? true : default(Boolean?)); }
        }

        public IEnumerable<XStringId> UserGroupsIds
        {
            // The setter hands the whole sequence to Set under one name, and the getter returns
            // whatever GetAll yields under that name.
            get { return GetAll<XStringId>(UserGroupsName); }
            set { Set(UserGroupsName, value); }
        }
    }
}
