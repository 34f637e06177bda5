/*
 * Supplies the key and secret for SMS requests. It reads the current user's stored auth string
 * from the secret service and parses it as XML into an XSafeZoneSmsAuth.
 */
using System.Xml;
using System.Xml.Linq;
using System;
using JetBrains.Annotations;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using SolteLio.SafeZone.Sms.Protocol;
using SolteLio.Messaging.Security.Service;
using SolteLio.SafeZone.Sms.Application;
using SolteLio.Messaging;

namespace SolteLio.Applications.Services
{
	public class SmsCredentialsProvider : SafeZoneSmsCredentialsProvider
	{
		public SmsCredentialsProvider([NotNull]XServerId smsServiceId, [NotNull]Func<XAccountId> userIdFunction, [NotNull]ISecretService secretService)
		{
			SmsServiceId = smsServiceId;

			UserIdFunction = userIdFunction;
			SecretService = secretService;
		}

		#region Properties/Indexers/Events

		private ISecretService SecretService { get; }

		private XServerId SmsServiceId { get; }

		private Func<XAccountId> UserIdFunction { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Returns false with both outputs null when no user is signed in, nothing is stored, the
		/// stored value is null, or parsing throws an XML, format or argument exception. Only a
		/// successful parse sets both outputs.
		/// </summary>
		public override Boolean TryGet(out Bytes key, out Bytes secret)
		{
			key = null;
			secret = null;

			// Invoked on every call, so a change of signed-in user is picked up.
			var userId = UserIdFunction.Invoke();

			if (userId == null)
				return false;

			if (!SecretService.TryGet(SmsServiceId, userId, out var auth))
				return false;

			if (auth != null)
			{
				try
				{
					var safeZoneSmsAuth = (XSafeZoneSmsAuth)XElement.Parse(auth);

					key = new Bytes(safeZoneSmsAuth.KeyData);
					secret = new Bytes(safeZoneSmsAuth.SecretData);

					return true;
				}
				catch (XmlException)
				{
				}
				catch (FormatException)
				{
				}
				catch (ArgumentException)
				{
				}
			}

			return false;
		}

		#endregion
	}
}
