#region Using Directives

using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

#endregion

namespace SolteLio.SafeZone.Notifications.Protocol
{
	#region Class XSafeZoneNotificationDeleteTemplate

	/// <summary>
	/// A class to represent a notification template deletion request.
	/// </summary>
	[XFragmentConverter]
	public class XSafeZoneNotificationDeleteTemplate : XFragment<XSafeZoneNotificationDeleteTemplate>
	{
		/// <summary>
		/// Both names are unqualified, matching the other request elements in this namespace.
		/// </summary>
		private static readonly XName IdName = "id";
		private static readonly XName SafeZoneIdName = "safezone";

		/// <summary>
		/// The qualified name of the element.
		/// </summary>
		public static readonly XName XName =
			XSafeZoneNotificationNames.Namespace.GetName("delete-template");

		/// <summary>
		/// Cast from an XElement to an XSafeZoneNotificationDeleteTemplate.
		/// </summary>
		/// <param name="value"></param>
		public static explicit operator XSafeZoneNotificationDeleteTemplate(
			XElement? value)
		{
			// Converts a received element back into this request, so a handler can read the ID and
			// safe zone.
			return XFragment<XSafeZoneNotificationDeleteTemplate>.Cast(value);
		}

		/// <summary>
		/// The unique ID of the template.
		/// </summary>
		public XStringId Id
		{
			get => Get<XStringId>(IdName);
			set => Set(IdName, value);
		}

		/// <summary>
		/// The safe zone that owns the template.
		/// </summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XSafeZoneNotificationDeleteTemplate" />
		/// class.
		/// </summary>
		public XSafeZoneNotificationDeleteTemplate()
		{
		}
	}

	#endregion
}
