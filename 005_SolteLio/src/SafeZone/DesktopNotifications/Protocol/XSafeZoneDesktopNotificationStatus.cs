/*
 * Wraps a status element that reports a desktop notification's state, with its id, status text,
 * message reference and SafeZone server id.
 */
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.DesktopNotifications.Protocol
{
	/// <summary>
	/// The general status of a notification, send
	/// changed to the relevant recipients
	/// </summary>
	public class XSafeZoneDesktopNotificationStatus : XFragment<XSafeZoneDesktopNotificationStatus>
	{
		/// <summary>
		/// A fixed string name for this fragment, separate from the namespaced XName below.
		/// </summary>
		public const string JName = "szdesktopnotification_status";

		/// <summary>
		/// Lists the data form name ahead of the tags name, and the attribute marks the array as
		/// used implicitly.
		/// </summary>
		[UsedImplicitly] private static readonly XName[] ElementOrder = {XDataForm.XName, XTags.XName};
		private static readonly XName IdName = "id";
		private static readonly XName StatusName = "status";
		private static readonly XName MessageIdName = "message";
		private static readonly XName SafeZoneIdName = "safezone";
		public static readonly XName XName = XSafeZoneDesktopNotificationNames.Namespace.GetName("status");

		public static explicit operator XSafeZoneDesktopNotificationStatus(XElement value) =>
			Cast(value);

		/// <summary>
		/// Uses ordinal, case-sensitive string equality, so only the exact text "active" counts.
		/// "Active" or a missing status gives false.
		/// </summary>
		public bool IsActive => Status == "active";

		public XStringId Id
		{
			get => Get<XStringId>(IdName);
			set => Set(IdName, value);
		}

		public string Status
		{
			get => Get<string>(StatusName);
			set => Set(StatusName, value);
		}

		public string MessageId
		{
			get => Get<string>(MessageIdName);
			set => Set(MessageIdName, value);
		}

		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}
	}
}
