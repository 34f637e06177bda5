/*
 * Builds a SafeZone SMS client from the SMS provider, certificate and recipients in its settings,
 * plus a credentials provider that reads the user's stored auth from the secret service.
 */
using JetBrains.Annotations;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using SolteLio.SafeZone.Sms.Protocol;
using SolteLio.UI;
using SolteLio.SafeZone.Sms.Application;

namespace SolteLio.Applications.Services
{
	public class SmsClientService : Service, ISmsClientService
	{
		#region Constructors/Destructors/Finalizers

		[PublicAPI]
		[Preserve]
		public SmsClientService([NotNull]SmsClientServiceSettings settings)
		{
			var s = settings;

			// The user id is read through a lambda on each credentials lookup, so the client
			// follows sign-in changes without being rebuilt.
			this.Client = new SafeZoneSmsClient(new SafeZoneSmsClientSettings(s.SmsService.Provider, new SmsCredentialsProvider(s.ServiceId, () => s.SignInService.UserId, s.SecretService),
				s.Certificate, s.Recipients));
		}

		#endregion

		#region Properties/Indexers/Events

		public SafeZoneSmsClient Client { get; }

		#endregion
	}
}
