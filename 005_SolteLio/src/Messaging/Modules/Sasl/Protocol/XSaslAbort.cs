/*
 * Wraps the SASL abort element, reading and writing its optional mechanism attribute; the explicit
 * cast goes through the fragment base's Cast.
 */
using System;
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public class XSaslAbort : XFragment<XSaslAbort>
	{
		#region [====== Cast ======]

		public static explicit operator XSaslAbort(XElement value) => Cast(value);

		#endregion
		#region [====== Mechanism ======]

		/// <summary>
		/// Plain XName with no namespace, so the attribute is unqualified.
		/// </summary>
		private static readonly XName MechanismName = "mechanism";

		public String Mechanism { get => Get<String>(MechanismName); set => Set(MechanismName, value); }

		#endregion
		#region [====== XName ======]

		public static readonly XName XName = XSaslNames.Namespace.GetName("abort");

		#endregion
	}
}
