/*
 * Holds the XML namespace used to qualify push protocol element names.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	public static class XPushNames
	{
		public static readonly XNamespace Namespace = "urn:intrinsic:x:push";
	}
}
