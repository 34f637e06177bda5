/*
 * Typed wrapper for the close element in the XMPP WebSocket framing namespace. Each property reads
 * or writes one named value through XFragment's Get and Set helpers. Explicit conversion from
 * XElement goes through Cast.
 */
using System;
using System.Xml.Linq;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Streams.WebSockets
{
    public class XWebSocketClose : XFragment<XWebSocketClose>
    {
        private static readonly XName FromName = "from";
        private static readonly XName IdName = "id";
        private static readonly XName SeeOtherUriName = "see-other-uri";
        private static readonly XName ToName = "to";
        private static readonly XName VersionName = "version";

        /// <summary>
        /// This element name is qualified with the framing namespace, while the value names above
        /// are unqualified.
        /// </summary>
        public static readonly XName XName = XWebSocketNames.Namespace.GetName("close");

        public static explicit operator XWebSocketClose(XElement value)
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

        public string Language
        {
            get => Get<string>(XNames.XmlLang);
            set => Set(XNames.XmlLang, value);
        }

        public Uri SeeOtherUri
        {
            // The stored value is read as XUri and then explicitly converted to System.Uri, while
            // the setter hands the Uri to Set unchanged.
            get => (Uri) Get<XUri>(SeeOtherUriName);
            set => Set(SeeOtherUriName, value);
        }

        public XId To
        {
            get => Get<XId>(ToName);
            set => Set(ToName, value);
        }

        public decimal? Version
        {
            get => Get<decimal?>(VersionName);
            set => Set(VersionName, value);
        }
    }
}
