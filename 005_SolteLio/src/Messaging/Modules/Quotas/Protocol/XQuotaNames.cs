/*
 * Holds the XML namespace that qualifies quota element names.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Quotas.Protocol
{
	public static class XQuotaNames
	{
		public static readonly XNamespace Namespace = "urn:intrinsic:x:quotas";
	}
}
