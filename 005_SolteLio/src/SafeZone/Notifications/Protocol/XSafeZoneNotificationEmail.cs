#region Using Directives

using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;

#endregion

namespace SolteLio.SafeZone.Notifications.Protocol
{
	#region Class XSafeZoneNotificationEmail

	/// <summary>
	/// A class to represent a email notification delivery method.
	/// </summary>
	/// <seealso cref="XSafeZoneNotification" />
	[XFragmentConverter]
	public class XSafeZoneNotificationEmail : XFragment<XSafeZoneNotificationEmail>
	{
		/// <summary>
		/// Children are kept in this order when they are set: titles, then bodies, then tags.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder =
		{
			XSafeZoneNotificationTitle.XName,
			XSafeZoneNotificationBody.XName,
			XTags.XName
		};

		/// <summary>
		/// The qualified name of the element.
		/// </summary>
		public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("email");

		/// <summary>
		/// Cast from an XElement to an XSafeZoneNotificationEmail.
		/// </summary>
		/// <param name="value"></param>
		public static explicit operator XSafeZoneNotificationEmail(XElement? value)
		{
			return XFragment<XSafeZoneNotificationEmail>.Cast(value);
		}

		/// <summary>
		/// A collection of bodies used for each language.
		/// </summary>
		public IEnumerable<XSafeZoneNotificationBody> Bodies
		{
			// One body per language, told apart by xml:lang and paired with the title of the same
			// language.
			get => GetAll<XSafeZoneNotificationBody>();
			set => Set(value);
		}

		/// <summary>
		/// The email distribution list tags. Visible to service administrators only.
		/// </summary>
		public XTags? Tags
		{
			// Null when no tags child is present. Use TagsOrEmpty to avoid a null check when
			// reading.
			get => Get<XTags>();
			set => Set(value);
		}

		/// <summary>
		/// The email distribution list tags. Visible to service administrators only.
		/// </summary>
		public XTags TagsOrEmpty => Tags ?? XTags.Empty;

		/// <summary>
		/// A collection of titles used for each language.
		/// </summary>
		public IEnumerable<XSafeZoneNotificationTitle> Titles
		{
			// One title per language; they come before the bodies in the element order.
			get => GetAll<XSafeZoneNotificationTitle>();
			set => Set(value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XSafeZoneNotificationEmail" />
		/// class.
		/// </summary>
		public XSafeZoneNotificationEmail()
		{
		}
	}

	#endregion
}
