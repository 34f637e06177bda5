namespace SolteLio.SafeZone.Integrations.Teltavio.Protocol
{
	using System.Xml.Linq;
	using Messaging;

	/// <summary>
	/// Alert element in the Teltavio namespace whose only attribute here is its type.
	/// </summary>
	public class XSafeZoneTeltavioAlert : XFragment<XSafeZoneTeltavioAlert>
	{
		public static explicit operator XSafeZoneTeltavioAlert(XElement value) { return Cast(value); }

		/// <summary>
		/// Attribute name has no namespace, unlike the element name.
		/// </summary>
		static readonly XName TypeName = "type";

		public static readonly XName XName = XSafeZoneTeltavioNames.Namespace.GetName("alert");

		public string Type
		{
			get { return Get<string>(TypeName); }
			set { Set<string>(TypeName, value); }
		}
	}
}
