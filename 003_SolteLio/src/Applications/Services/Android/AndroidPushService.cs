using SolteLio.Messaging.Modules.PushNotifications.Protocol;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Android devices are reached through Firebase Cloud Messaging: the device id is the app's id
	/// on the "fcm" platform with the registration token.
	/// </summary>
	public class AndroidPushService : PushService
	{
		private readonly PushServiceSettings _settings;

		[Preserve]
		public AndroidPushService([NotNull] PushServiceSettings settings)
			: base(settings)
		{
			_settings = settings;
		}

		protected override XPushDeviceId GetDeviceId(string token)
		{
			return new XPushDeviceId
			{
				ApplicationId = _settings.ApplicationIdService.ApplicationId,
				Platform = "fcm",
				Token = token
			};
		}
	}
}
