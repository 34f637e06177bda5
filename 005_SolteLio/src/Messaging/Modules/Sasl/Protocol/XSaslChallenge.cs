/*
 * Wraps the SASL challenge element, whose base64 text content is exposed as bytes with the same
 * empty-value rules as auth data.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public class XSaslChallenge : XFragment<XSaslChallenge>
	{
		#region [====== Cast ======]

		public static explicit operator XSaslChallenge(XElement value) => Cast(value);

		#endregion
		#region [====== Data ======]

		private static readonly Byte[] EmptyDataBytes = Array.Empty<Byte>();

		private const String EmptyDataString = "=";

		/// <summary>
		/// "=" and empty text both read as zero bytes, and zero bytes are written back as "=", so
		/// an empty challenge keeps a visible marker.
		/// </summary>
		public Byte[] Data { get => Element.Value is null || Element.Value.Length == 0 || Element.Value == EmptyDataString ? EmptyDataBytes : Convert.FromBase64String(Element.Value); set { if (value is null) Element.RemoveNodes(); else Element.Value = value.Length == 0 ? "=" : Convert.ToBase64String(value); } }

		#endregion
		#region [====== XName ======]

		public static readonly XName XName = XSaslNames.Namespace.GetName("challenge");

		#endregion
	}
}
