/*
 * Wraps the SASL failure text element, exposing its content as a description and its xml:lang
 * attribute as a language.
 */
using System;
using System.Xml.Linq;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public class XSaslFailureText : XFragment<XSaslFailureText>
	{
		#region [====== Cast ======]

		public static explicit operator XSaslFailureText(XElement value) => Cast(value);

		#endregion
		#region [====== Description ======]

		/// <summary>
		/// The new modifier hides an inherited member with this name; setting null removes the
		/// content instead of writing an empty string.
		/// </summary>
		public new String Description { get => Element.Value; set { if (value is null) Element.RemoveNodes(); else Element.Value = value; } }

		#endregion
		#region [====== Language ======]

		/// <summary>
		/// Read and written through the xml:lang attribute name from XNames.
		/// </summary>
		public new String Language { get => Get<String>(XNames.XmlLang); set => Set(XNames.XmlLang, value); }

		#endregion
		#region [====== XName ======]

		public static readonly XName XName = XSaslNames.Namespace.GetName("text");

        #endregion
	}
}
