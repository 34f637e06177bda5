using System.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// The fields of the form an older client registered its device with, read when a device id is
	/// made from such a registration.
	/// </summary>
	public static class XPushRegistrationFields
	{
		/// <summary>
		/// The Apple Push Notification Service server the device token belongs to.
		/// </summary>
		public static readonly XDataField<string> ApnsServer = new XDataField<string>
		{
			Name = "apns_server",
			Type = "text-single",
			Label = "The Apple Push Notification Service server the device is registered with",
			Converter = values => (string)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// The device token given by the Apple Push Notification Service.
		/// </summary>
		public static readonly XDataField<string> ApnsDeviceToken = new XDataField<string>
		{
			Name = "apns_device_token",
			Type = "text-single",
			Label = "The device token given by the Apple Push Notification Service",
			Converter = values => (string)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// The registration id given by Firebase Cloud Messaging.
		/// </summary>
		public static readonly XDataField<string> FcmRegistrationId = new XDataField<string>
		{
			Name = "fcm_registration_id",
			Type = "text-single",
			Label = "The registration id given by Firebase Cloud Messaging",
			Converter = values => (string)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// The registration id given by Google Cloud Messaging, read when there is no FCM one.
		/// </summary>
		public static readonly XDataField<string> GcmRegistrationId = new XDataField<string>
		{
			Name = "gcm_registration_id",
			Type = "text-single",
			Label = "The registration id given by Google Cloud Messaging",
			Converter = values => (string)values.FirstOrDefault()
		}.AsSealed();
	}
}
