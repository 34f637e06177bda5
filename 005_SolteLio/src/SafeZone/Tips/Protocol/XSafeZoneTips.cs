/*
 * Holds a list of SafeZone tips alongside start and end timestamps, state, category and SafeZone
 * id keys. It also carries an XRsmSet and tags as child elements, all read and written through the
 * XFragment Get, GetAll and Set helpers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Core;

#pragma warning disable 612 // Method or field is obsolete

namespace SolteLio.SafeZone.Tips.Protocol
{
    public class XSafeZoneTips : XFragment<XSafeZoneTips>
    {
        public static explicit operator XSafeZoneTips(XElement value)
        {
            return Cast(value);
        }

        #region Protected

        [UsedImplicitly]
        static readonly XName[] ElementOrder = {XSafeZoneTip.XName, XRsmSet.XName, XTags.XName};

        static readonly XName EndTimestampName = "end";
        static readonly XName SafeZoneIdName = "safezone";
        static readonly XName StartTimestampName = "start";
        public static readonly XName StateName = "state";
        private static readonly XName CategoryIdName = "category";
        
        private static readonly XName XName = XSafeZoneTipNames.Namespace.GetName("tips");
        #endregion

        #region Properties

        public DateTimeOffset? EndTimestamp { get => Get<DateTimeOffset?>(EndTimestampName); set => Set(EndTimestampName, value); }

        /// <summary>
        /// RsmSet and Tags use the Get and Set overloads that take no key, as Tips does through
        /// GetAll.
        /// </summary>
        public XRsmSet RsmSet { get => Get<XRsmSet>(); set => Set(value); }

        public XServerId SafeZoneId { get => Get<XServerId>(SafeZoneIdName); set => Set(SafeZoneIdName, value); }
        /// <summary>
        /// Start and end timestamps are nullable, so either bound can be left unset.
        /// </summary>
        public DateTimeOffset? StartTimeStamp { get => Get<DateTimeOffset?>(StartTimestampName); set => Set(StartTimestampName, value); }

        public string State { get => Get<string>(StateName); set => Set(StateName, value); }

        public XStringId CategoryId { get => Get<XStringId>(CategoryIdName); set => Set(CategoryIdName, value); }
        public XTags Tags { get => Get<XTags>(); set => Set(value); }
        public IEnumerable<XSafeZoneTip> Tips { get => GetAll<XSafeZoneTip>(); set => Set(value); }

        #endregion
    }
}
