using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	/// <summary>
	/// Names of the workflow elements' attributes, which carry no namespace.
	/// </summary>
	internal static class XDN {
		public static XName Attr(string localName) {
			return XName.Get(localName);
		}
	}
}
