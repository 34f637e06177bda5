/*
 * Wraps a stream changeset XML element in typed properties: the SafeZone and stream ids, the clear
 * and more flags, and optional alert, asset and check-in child elements. An XElement becomes this
 * type through the explicit cast, which GetStreamChangeset applies to the first matching element
 * of a message.
 */
using SolteLio.Messaging;
using SolteLio.SafeZone.Alerts.Protocol;
using SolteLio.SafeZone.Assets.Protocol;
using SolteLio.SafeZone.CheckIns.Protocol;
using PostSharp.Extensibility;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Streams.Protocol
{
    [HasInheritedAttribute]
    public class XSafeZoneStreamChangeset : XFragment<XSafeZoneStreamChangeset>
    {
        /// <summary>
        /// Only the element name is namespaced; the value names below carry no namespace.
        /// </summary>
        public static readonly XName XName = XSafeZoneStreamNames.Namespace.GetName("changeset");

        private static readonly XName SafeZoneIdName = "safezone";
        private static readonly XName StreamIdName = "stream";
        private static readonly XName ClearName = "clear";
        private static readonly XName HasMoreName = "more";

        public static explicit operator XSafeZoneStreamChangeset(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// The SafeZone id of the stream.
        /// </summary>
        public XServerId SafeZoneId
        {
            get => Get<XServerId>(SafeZoneIdName);
            set => Set(SafeZoneIdName, value);
        }

        /// <summary>
        /// Identifies the stream type of the change set.
        /// </summary>
        public XStringId StreamId
        {
            get => Get<XStringId>(StreamIdName);
            set => Set(StreamIdName, value);
        }

        /// <summary>
        /// Indicates whether to clear the previous stream before applying the change set.
        /// </summary>
        public bool Clear
        {
            // A false flag is written as null rather than false, and the getter reads a missing or
            // null value as false, so both forms read the same.
            get => Get<bool?>(ClearName) ?? false;
            set => Set(ClearName, value ? true : (bool?)null);
        }

        /// <summary>
        /// Indicates whether there are more change sets concerning this stream.
        /// </summary>
        public bool HasMore
        {
            get => Get<bool?>(HasMoreName) ?? false;
            set => Set(HasMoreName, value ? true : (bool?)null);
        }

        /// <summary>
        /// Each Has property tests for the child element by its name, while the paired property
        /// gets or sets that child by type.
        /// </summary>
        public bool HasAlerts => HasElem(XSafeZoneAlerts.XName);

        public XSafeZoneAlerts Alerts
        {
            get => Get<XSafeZoneAlerts>();
            set => Set(value);
        }

        public bool HasAssets => HasElem(XSafeZoneAssets.XName);

        public XSafeZoneAssets Assets
        {
            get => Get<XSafeZoneAssets>();
            set => Set(value);
        }

        public bool HasCheckIns => HasElem(XSafeZoneCheckIns.XName);

        public XSafeZoneCheckIns CheckIns
        {
            get => Get<XSafeZoneCheckIns>();
            set => Set(value);
        }
    }
}
