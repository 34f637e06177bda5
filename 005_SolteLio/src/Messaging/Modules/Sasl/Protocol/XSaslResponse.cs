/*
 * XML fragment for the SASL response element, whose text carries binary data in base64.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public class XSaslResponse : XFragment<XSaslResponse>
    {
        /// <summary>
        /// A lone "=" marks data that is present but empty, unlike an element with no text at all.
        /// </summary>
        private const string EmptyDataString = "=";
        private static readonly byte[] EmptyDataBytes = Array.Empty<byte>();
        public static readonly XName XName = XSaslNames.Namespace.GetName("response");
        public static explicit operator XSaslResponse(XElement value)
        {
            return Cast(value);
        }

        public byte[] Data
        {
            get
            {
                // Missing, empty or "=" text all read as an empty array; other text is decoded, so
                // "AQID" gives {1, 2, 3}.
                return !string.IsNullOrEmpty(Element.Value) && Element.Value != EmptyDataString
                    ? Convert.FromBase64String(Element.Value)
                    : EmptyDataBytes;
            }
            set
            {
                // Null removes the content, an empty array writes "=", anything else is
                // base64-encoded.
                if (value == null)
                    Element.RemoveNodes();
                else if (value.Length == 0)
                    Element.Value = EmptyDataString;
                else
                    Element.Value = Convert.ToBase64String(value);
            }
        }
    }
}
