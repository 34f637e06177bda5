using System.Xml.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
    /// <summary>
    /// Contains the device ID information for each type of device and device tokens.
    /// </summary>
    public class XPushDeviceId : XFragment<XPushDeviceId>
    {
        /// <summary>
        /// Search for an instance of XPushDeviceId on the element.
        /// </summary>
        /// <param name="value">The Element.</param>
        /// <returns>The XPushDeviceId of the element.</returns>
        public static explicit operator XPushDeviceId(XElement value) => Cast(value);

		/// <summary>
		/// Converts the older form-based registration. An unknown platform yields only the
		/// application and platform, with no token.
		/// </summary>
		public static XPushDeviceId FromLegacy(XServerId applicationId, string platform, XDataForm form)
		{
			var value = new XPushDeviceId {ApplicationId = applicationId, Platform = platform};

			switch (platform)
			{
				case "fcm":
				case "gcm":
					// The FCM registration field is preferred; the GCM field is used only when the
					// FCM one is null. "fcm" and "gcm" share this path.
					value.Token = XPushRegistrationFields.FcmRegistrationId.GetValueOrDefault(form) ?? XPushRegistrationFields.GcmRegistrationId.GetValueOrDefault(form);
					break;

				case "apns":
					value.ApnsServer = XPushRegistrationFields.ApnsServer.GetValueOrDefault(form);
					value.Token = XPushRegistrationFields.ApnsDeviceToken.GetValueOrDefault(form);
					break;
			}

			return value;
		}

		/// <summary>
		/// The application ID of the recipient device.
		/// </summary>
		public XServerId ApplicationId
		{
			get => Get<XServerId>(ApplicationIdName);
			set => Set(ApplicationIdName, value);
		}
		private static readonly XName ApplicationIdName = "application";

		/// <summary>
		/// The platform of the recipient device.
		/// 
		/// This can be "apns" for iOS devices or "fcm" or "gcm" for Android devices.
		/// </summary>
		public string Platform
		{
			get => Get<string>(PlatformName);
			set => Set(PlatformName, value);
		}
		private static readonly XName PlatformName = "platform";

/// <summary>
		/// Identifies the server to communicate with for apns devices.
		/// </summary>
		public string ApnsServer
		{
			get => Get<string>(ApnsServerName);
			set => Set(ApnsServerName, value);
		}
		private static readonly XName ApnsServerName = "apns-server";

		/// <summary>
		/// The token is a namespaced child element, while the other values are attributes.
		/// </summary>
		private static readonly XName TokenName = XPushNames.Namespace.GetName("token");
		public string Token
		{
			get => GetElem<string>(TokenName);
			set => SetElem(TokenName, value);
		}

		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(ApplicationId), ApplicationId);
			Argument.IsNotEmpty(nameof(Platform), Platform);
			// The APNs server is checked only for "apns"; null is also allowed for it.
			if (Platform == "apns")
				Argument.IsOneOf(nameof(ApnsServer), ApnsServer, null, "production", "sandbox");
			Argument.IsNotNull(nameof(Token), Token);
		}

		public static readonly XName XName = XPushNames.Namespace.GetName("device-id");
    }
}
