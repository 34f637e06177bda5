/*
 * Holds the XML namespace shared by every auditing protocol element.
 */
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.Auditing.Protocol
{
	public static class XAuditNames
	{
		public static readonly XNamespace Namespace = "urn:intrinsic:x:auditing";
	}
}
