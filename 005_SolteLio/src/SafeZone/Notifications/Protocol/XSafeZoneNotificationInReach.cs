#region Using Directives

using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;

#endregion

namespace SolteLio.SafeZone.Notifications.Protocol
{
	#region Class XSafeZoneNotificationInReach

	/// <summary>
	/// A class to represent an In Reach notification delivery method.
	/// </summary>
	/// <seealso cref="XSafeZoneNotification" />
	[XFragmentConverter]
	public class XSafeZoneNotificationInReach : XFragment<XSafeZoneNotificationInReach>
	{
		/// <summary>
		/// The qualified name of the element.
		/// </summary>
		public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("inreach");

		[UsedImplicitly]
		private static readonly XName[] ElementOrder =
		{
			XTags.XName,
			XName,
			XSafeZoneNotificationBody.XName
		};

		/// <summary>
		/// Cast from an XElement to an XSafeZoneNotificationInReach.
		/// </summary>
		/// <param name="value"></param>
		public static explicit operator XSafeZoneNotificationInReach(XElement? value)
		{
			return XFragment<XSafeZoneNotificationInReach>.Cast(value);
		}

		/// <summary>
		/// A collection of bodies used for each language.
		/// </summary>
		public IEnumerable<XSafeZoneNotificationBody> Bodies
		{
			// One body per language. There are no titles, unlike the e-mail delivery method.
			get => GetAll<XSafeZoneNotificationBody>();
			set => Set(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XSafeZoneNotificationInReach" />
		/// class.
		/// </summary>
		public XSafeZoneNotificationInReach()
		{
		}
	}

	#endregion
}
