#region Using Directives

using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;

#endregion

namespace SolteLio.SafeZone.Notifications.Protocol
{
	#region Class XSafeZoneNotificationDeleteTemplateCategory

	/// <summary>
	/// A class to represent a template category deletion request.
	/// </summary>
	[XFragmentConverter]
	public class XSafeZoneNotificationDeleteTemplateCategory : XFragment<XSafeZoneNotificationDeleteTemplateCategory>
	{
		/// <summary>
		/// The same attribute names as template deletion, so only the element name tells the two
		/// requests apart.
		/// </summary>
		private static readonly XName IdName = "id";
		private static readonly XName SafeZoneIdName = "safezone";

		/// <summary>
		/// The qualified name of the element.
		/// </summary>
		public static readonly XName XName =
			XSafeZoneNotificationNames.Namespace.GetName("delete-template-category");

		/// <summary>
		/// Cast from an XElement to an XSafeZoneNotificationDeleteTemplateCategory.
		/// </summary>
		/// <param name="value"></param>
		public static explicit operator XSafeZoneNotificationDeleteTemplateCategory(
			XElement? value)
		{
			// Converts a received element into this request for the handler to read.
			return XFragment<XSafeZoneNotificationDeleteTemplateCategory>.Cast(value);
		}

		/// <summary>
		/// The unique ID of the template category.
		/// </summary>
		public XStringId Id
		{
			// The category ID; it is resolved within the safe zone below, not across safe zones.
			get => Get<XStringId>(IdName);
			set => Set(IdName, value);
		}

		/// <summary>
		/// The safe zone that owns the template category.
		/// </summary>
		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XSafeZoneNotificationDeleteTemplateCategory" />
		/// class.
		/// </summary>
		public XSafeZoneNotificationDeleteTemplateCategory()
		{
		}
	}

	#endregion
}
