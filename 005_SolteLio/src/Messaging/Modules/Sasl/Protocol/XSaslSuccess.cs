/*
 * XML fragment for the SASL success element, whose optional text carries extra binary data in
 * base64.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public class XSaslSuccess : XFragment<XSaslSuccess>
    {
        /// <summary>
        /// "=" stands for data that exists but has zero bytes, as distinct from no text.
        /// </summary>
        private const string EmptyDataString = "=";
        private static readonly byte[] EmptyDataBytes = Array.Empty<byte>();
        public static readonly XName XName = XSaslNames.Namespace.GetName("success");
        public static explicit operator XSaslSuccess(XElement value)
        {
            return Cast(value);
        }

        public byte[] Data
        {
            get
            {
                // No text, empty text or "=" all give an empty array; "AQID" decodes to {1, 2, 3}.
                return !string.IsNullOrEmpty(Element.Value) && Element.Value != EmptyDataString
                    ? Convert.FromBase64String(Element.Value)
                    : EmptyDataBytes;
            }
            set
            {
                // Null clears the content, zero bytes write "=", and other data is base64-encoded.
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
