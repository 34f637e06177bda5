/*
 * Holds the dependencies SmsClientService needs to build its SMS client. Each value is set once in
 * the constructor and exposed through get-only properties.
 */
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using JetBrains.Annotations;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using SolteLio.Messaging;

namespace SolteLio.Applications.Services
{
	public class SmsClientServiceSettings : Settings
	{
		#region Constructors/Destructors/Finalizers

		[PublicAPI]
		[Preserve]
		public SmsClientServiceSettings([NotNull]XServerId serviceId, [NotNull]X509Certificate certifiate, [NotNull]IEnumerable<string> recipients, [NotNull]ISmsService smsService, [NotNull]ISecretService secretService, [NotNull]ISignInService signInService)
		{
			this.ServiceId = serviceId;
			this.Certificate = certifiate;
			this.Recipients = recipients;
			this.SmsService = smsService;
			this.SecretService = secretService;
			this.SignInService = signInService;
		}

		#endregion

		#region Properties/Indexers/Events

		public X509Certificate Certificate { get; }

		/// <summary>
		/// Stored as passed in, so it is enumerated by whoever reads it, not here.
		/// </summary>
		public IEnumerable<string> Recipients { get; }

		/// <summary>
		/// Read by the credentials provider, with ServiceId and the signed-in user id as keys.
		/// </summary>
		public ISecretService SecretService { get; }

		public XServerId ServiceId { get; }

		/// <summary>
		/// Supplies the current user id to the credentials provider on each lookup.
		/// </summary>
		public ISignInService SignInService { get; }

		public ISmsService SmsService { get; }

		#endregion
	}
}
