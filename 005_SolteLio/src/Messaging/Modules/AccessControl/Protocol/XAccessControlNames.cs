/*
 * Holds the XML namespace shared by the access-control fragment element names.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.AccessControl.Protocol
{
	public static class XAccessControlNames
	{
		public static readonly XNamespace Namespace = "urn:intrinsic:x:access-control";
	}
}
