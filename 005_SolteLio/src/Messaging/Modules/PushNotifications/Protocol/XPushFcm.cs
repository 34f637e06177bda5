using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// Google Cloud Messaging options.
	/// </summary>
	public class XPushFcm : XFragment<XPushFcm>
	{
		/// <summary>
		/// Search for an instance of XPushFcm on the element.
		/// </summary>
		/// <param name="value">The Element.</param>
		/// <returns>The XPushFcm of the element.</returns>
		public static explicit operator XPushFcm(XElement value) => Cast(value);

		/// <summary>
		/// The element name is the same as in the APNs options, but this flag belongs to the fcm
		/// element.
		/// </summary>
		private static readonly XName IsContentAvailableName = XPushNames.Namespace.GetName("content-available");
		/// <summary>
		/// Indicates that the content should be made available, e.g. it has a url to an image rather than the actual image embedded n it.
		/// </summary>
		public bool IsContentAvailable
		{
			get => GetExists(IsContentAvailableName);
			// Presence means true; setting false removes the element.
			set => SetExists(ElementOrder, IsContentAvailableName, value);
		}

		/// <summary>
		/// Alerts go first, then sounds, extras, and the flag last. Unlike the APNs options, there
		/// is no badge.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = {
			XPushAlert.XName,
			XPushSound.XName,
			XPushExtra.XName,
			IsContentAvailableName
		};
		/// <summary>
		/// The alerts to display.
		/// </summary>
		public IEnumerable<XPushAlert> Alerts
		{
			get => GetAll<XPushAlert>();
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

		/// <summary>
		/// There is no ArgumentValidate override here, so an empty fcm section passes.
		/// </summary>
		public static readonly XName XName = XPushNames.Namespace.GetName("fcm");
	}
}
