/*
 * Wraps the XML element for one notification recipient. It exposes id, name and description as
 * plain strings, read and written through the base fragment's Get and Set under fixed local names.
 * An explicit cast turns a raw element into this wrapper. The ElementOrder array lists the child
 * elements that may follow, data forms first and then tags.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.DesktopNotifications.Protocol
{
	public class XSafeZoneDesktopNotificationRecipient : XFragment<XSafeZoneDesktopNotificationRecipient>
	{
		public const string JName = "szdesktopnotify_recipient";
		public static explicit operator XSafeZoneDesktopNotificationRecipient(XElement value) => Cast(value);

		public string Id
		{
			get => Get<string>(IdName);
			set => Set(IdName, value);
		}

		public string Name
		{
			get => Get<string>(NameName);
			set => Set(NameName, value);
		}

		public string Description
		{
			get => Get<string>(DescriptionName);
			set => Set(DescriptionName, value);
		}

		/// <summary>
		/// No code in this class reads the array, and the attribute marks it as used implicitly.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = new[] { XDataForm.XName, XTags.XName };
		private static readonly XName IdName = "id";
		private static readonly XName NameName = "name";
		private static readonly XName DescriptionName = "description";

		/// <summary>
		/// The element is named "recipient" in the shared desktop-notification namespace.
		/// </summary>
		public static readonly XName XName = XSafeZoneDesktopNotificationNames.Namespace.GetName("recipient");
	}
}
