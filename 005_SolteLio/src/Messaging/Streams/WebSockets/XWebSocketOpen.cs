/*
 * Typed wrapper for the open element in the XMPP WebSocket framing namespace, holding the
 * addressing, id, language, multi and version values. Each property goes through XFragment's Get
 * and Set with its matching name, and explicit conversion from XElement uses Cast.
 */
using System;
using System.Xml.Linq;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Streams.WebSockets
{
    public class XWebSocketOpen : XFragment<XWebSocketOpen>
    {
        private static readonly XName FromName = "from";
        private static readonly XName IdName = "id";
        /// <summary>
        /// IsMultiFramingEnabled is stored under the short name multi, so code that reads the raw
        /// XML must look for that name.
        /// </summary>
        private static readonly XName IsMultiFramingEnabledName = "multi";
        private static readonly XName ToName = "to";
        private static readonly XName VersionName = "version";

        public static readonly XName XName = XWebSocketNames.Namespace.GetName("open");

        public static explicit operator XWebSocketOpen(XElement value)
        {
            return Cast(value);
        }

        public XId From
        {
            get => Get<XId>(FromName);
            set => Set(FromName, value);
        }

        public string Id
        {
            get => Get<string>(IdName);
            set => Set(IdName, value);
        }

        public bool? IsMultiFramingEnabled
        {
            get => Get<bool?>(IsMultiFramingEnabledName);
            set => Set(IsMultiFramingEnabledName, value);
        }

        public string Language
        {
            get => Get<string>(XNames.XmlLang);
            set => Set(XNames.XmlLang, value);
        }

        public XId To
        {
            get => Get<XId>(ToName);
            set => Set(ToName, value);
        }

        /// <summary>
        /// Read as XStreamVersion?, whereas XWebSocketClose reads the same version name as
        /// decimal?.
        /// </summary>
        public XStreamVersion? Version
        {
            get => Get<XStreamVersion?>(VersionName);
            set => Set(VersionName, value);
        }
    }
}
