using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using System.Linq;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// Defines the application to send pushes to.  This is equivalent to a topic in Push Notifications, but with a generic
	/// named and described datafield.
	/// </summary>
	public class XPushApplication : XFragment<XPushApplication>
	{
		/// <summary>
		/// The same "push_" JName prefix scheme is used as for the other fragments.
		/// </summary>
		public const string JName = "push_application";

		/// <summary>
		/// Search for an instance of XPushApplication on the element.
		/// </summary>
		/// <param name="value">The Element.</param>
		/// <returns>The XPushApplication of the element.</returns>
		public static explicit operator XPushApplication(XElement value) => Cast(value);

		/// <summary>
		/// A gateway between the XPushApplication and the containing XDataForm, so one can flatten this when dealing with it.
		/// </summary>
		/// <param name="value">The XPushApplication to get the value of.</param>
		/// <returns>The XDataForm of the XPushApplication.</returns>
		public static implicit operator XDataForm(XPushApplication value) => value?.DataForm;

		/// <summary>
		/// Wrapped XDataForm.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = {
			XDataForm.XName
		};

		/// <summary>
		/// The unique ID for this application.
		/// </summary>
		private static readonly XName IdName = "id";

		/// <summary>
		/// The configuration values live in the wrapped data form; read them through the
		/// XPushApplicationFields definitions.
		/// </summary>
		public XDataForm DataForm
		{
			get => Get<XDataForm>();
			set => Set(value);
		}

		public XServerId Id
		{
			get => Get<XServerId>(IdName);
			set => Set(IdName, value);
		}

		/// <summary>
		/// Both the id and the form are required. The individual form fields are not checked here.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(Id), Id);
			Argument.IsNotNull(nameof(DataForm), DataForm);
		}

		public static readonly XName XName = XPushNames.Namespace.GetName("application");
	}

	/// <summary>
	/// The fields to be used for the form for push apps, providing configuration information for the service or client.
	/// </summary>
	public static class XPushApplicationFields
	{
		/// <summary>
		/// The base64 encoded APNs certificate to connect with.
		/// </summary>
		public static readonly XDataField<string> ApnsCertificateData = new XDataField<string>
		{
			Name = "apns_certificate_data",
			Type = "text-single",
			Label = "The base64 encoded certificate to use for the Apple Push Notification Service",
			Converter = values => (string)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// The password to open the APNs certificate.
		/// </summary>
		public static readonly XDataField<string> ApnsCertificatePassword = new XDataField<string>
		{
			Name = "apns_certificate_password",
			Type = "text-private",
			Label = "The password used to open the certificate to use for the Apple Push Notification Service",
			Converter = values => (string)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// The APNs server to connect to, since you appear to have to connect to both sandbox and production to do 
		/// sandboxed production builds.
		/// </summary>
		public static readonly XDataField<string> ApnsServer = new XDataField<string>
		{
			Name = "apns_server",
			Type = "text-single",
			Label = "The Apple Push Notification Service server to send notifications to",
			Options = new[]
			{
				new XDataOption("Production", "production"),
				new XDataOption("Sandbox", "sandbox")
			},
			Converter = values => (string)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// API key to use with Google Cloud Messaging.
		/// </summary>
		public static readonly XDataField<string> GcmApiKey = new XDataField<string>
		{
			Name = "gcm_api_key",
			Type = "text-single",
			Label = "The API key to use with Google Cloud Messaging",
			Converter = values => (string)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// The package name of the application.
		/// </summary>
		public static readonly XDataField<string> GcmApplicationPackageName = new XDataField<string>
		{
			Name = "gcm_app_package_name",
			Type = "text-single",
			Label = "The Application package name to use with Google Cloud Messaging",
			Converter = values => (string)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// The senderID of the application to use with GCM.
		/// </summary>
		public static readonly XDataField<string> GcmSenderId = new XDataField<string>
		{
			Name = "gcm_sender_id",
			Type = "text-single",
			Label = "The Sender ID to use with Google Cloud Messaging",
			Converter = values => (string)values.FirstOrDefault()
		}.AsSealed();
	}
}
