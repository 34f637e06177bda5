/*
 * Holds the XML namespace for safe-zone chat protocol elements.
 */
using System.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Chat.Protocol;

public class XSafeZoneChatNames
{
	public static readonly XNamespace Namespace = XNamespace.Get("urn:soltelio:x:safezone:chat");
}
