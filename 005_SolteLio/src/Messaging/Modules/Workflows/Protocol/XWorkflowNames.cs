/*
 * Holds the XML namespace used for every workflow element name declared in these files.
 */
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.Workflows.Protocol {
	[PublicAPI]
	public static class XWorkflowNames {
		public static readonly XNamespace Namespace =
			"urn:soltelio:x:workflows";
	}
}
