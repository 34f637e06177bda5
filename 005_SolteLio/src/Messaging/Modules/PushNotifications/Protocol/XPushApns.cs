using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// Apple Push Notification System specific options.
	/// </summary>
	public class XPushApns : XFragment<XPushApns>
	{
		/// <summary>
		/// Search for an instance of XPushApns on the element.
		/// </summary>
		/// <param name="value">The Element.</param>
		/// <returns>The XPushApns of the element.</returns>
		public static explicit operator XPushApns(XElement value) => Cast(value);

		/// <summary>
		/// The category to display the action as.  This is used to display a context displayed by a lock when waking the device.
		/// </summary>
		private static readonly XName CategoryName = "category";
		public string Category
		{
			get => Get<string>(CategoryName);
			set => Set(CategoryName, value);
		}

		/// <summary>
		/// Both flags are namespaced child elements, not attributes. Their mere presence means
		/// true.
		/// </summary>
		private static readonly XName IsContentAvailableName = XPushNames.Namespace.GetName("content-available");
		public bool IsContentAvailable
		{
			get => GetExists(IsContentAvailableName);
			// Setting true inserts the flag element at its place in ElementOrder; setting false
			// removes it.
			set => SetExists(ElementOrder, IsContentAvailableName, value);
		}

		private static readonly XName IsContentMutableName = XPushNames.Namespace.GetName("content-mutable");
		public bool IsContentMutable
		{
			get => GetExists(IsContentMutableName);
			set => SetExists(ElementOrder, IsContentMutableName, value);
		}

		/// <summary>
		/// Badge goes first, then alerts, sounds, extras and finally the two flag elements. A
		/// reordering changes the serialized layout.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder =
		{
			XPushBadge.XName,
			XPushAlert.XName,
			XPushSound.XName,
			XPushExtra.XName,
			IsContentAvailableName,
			IsContentMutableName
		};

		/// <summary>
		/// The alerts to display.
		/// </summary>
		public IEnumerable<XPushAlert> Alerts
		{
			// Several alerts are allowed, for example one per xml:lang value.
			get => GetAll<XPushAlert>();
			set => Set(value);
		}

		/// <summary>
		/// The values to set on the badge to display on the app icon.
		/// </summary>
		public XPushBadge Badge
		{
			get => Get<XPushBadge>();
			set => Set(value);
		}

		/// <summary>
		/// Extra parameters to send.
		/// </summary>
		public IEnumerable<XPushExtra> Extras
		{
			get => GetAll<XPushExtra>();
			set => Set(value);
		}

		/// <summary>
		/// The sounds to play when received.
		/// </summary>
		public IEnumerable<XPushSound> Sounds
		{
			get => GetAll<XPushSound>();
			set => Set(value);
		}

		public static readonly XName XName = XPushNames.Namespace.GetName("apns");
	}
}
