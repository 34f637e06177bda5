/*
 * Wraps the SASL auth element, exposing its mechanism attribute and its base64-encoded text
 * content as bytes.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public class XSaslAuth : XFragment<XSaslAuth>
	{
		#region [====== Cast ======]

		public static explicit operator XSaslAuth(XElement value) => Cast(value);

		#endregion
		#region [====== Data ======]

		private static readonly Byte[] EmptyDataBytes = Array.Empty<Byte>();

        private const String EmptyDataString = "=";

		/// <summary>
		/// A missing, empty or "=" value reads as an empty array, and other text is base64-decoded,
		/// which throws FormatException if it is not valid base64. Writing null removes the
		/// content, an empty array writes "=", and bytes {1,2,3} write "AQID".
		/// </summary>
		public Byte[] Data { get => Element.Value is null || Element.Value.Length == 0 || Element.Value == EmptyDataString ? EmptyDataBytes : Convert.FromBase64String(Element.Value); set { if (value is null) Element.RemoveNodes(); else Element.Value = value.Length == 0 ? "=" : Convert.ToBase64String(value); } }

		#endregion
		#region [====== Mechanism ======]

		private static readonly XName MechanismName = "mechanism";

		public String Mechanism { get => Get<String>(MechanismName); set => Set(MechanismName, value); }

		#endregion
		#region [====== XName ======]

		public static readonly XName XName = XSaslNames.Namespace.GetName("auth");

        #endregion
	}
}
