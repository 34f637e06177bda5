/*
 * Runs the receiving side of SASL authentication on an XML stream. It advertises the
 * authenticator's mechanisms as a stream feature, and it only wants to negotiate while SASL is not
 * yet done and TLS is either on or not required. An incoming auth element starts a loop that
 * creates a challenger, writes each result back and reads client elements until the exchange
 * succeeds, aborts or fails. On success the outcome is recorded in the stream properties and the
 * stream's ToInternal is replaced; refusals return false after writing an error, and protocol
 * faults throw.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging.Modules.Sasl.Protocol.Errors;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.Messaging.Protocols;
using SolteLio.Messaging.Streams;
using SolteLio.Threading.Tasks;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public class SaslReceiver : XProtocolReceiver
	{
		public SaslReceiver(XReceiverStream stream) : base(stream) { }

		/// <inheritdoc/>
		public override bool IsMandatory => true;

		/// <inheritdoc/>
		public override bool IsNegotiated => Stream.Properties.GetValueOrDefault<bool>(SaslProperties.IsNegotiated);

		/// <inheritdoc/>
		public override bool IsRestartRequired => true;

		/// <inheritdoc/>
		public override bool ShouldNegotiate => !IsNegotiated && (Stream.Properties.GetValueOrDefault<bool>(XStreamProperties.IsTlsEnabled) || !Stream.Settings.IsTlsRequired);

		/// <inheritdoc/>
		public override XElement StreamFeature => Stream.Settings.SaslAuthenticator.Mechanisms;

		/// <inheritdoc/>
		public override bool IsNegotiationElement([NotNull] XElement element) => element.Name == XSaslAuth.XName;

		#region [====== NegotiateAsync ======]

		private async Task<Boolean> NegotiateAsync(XSaslAuth auth, AsyncOptions asyncOptions)
		{
			while (true)
			{
				// A new challenger is created for every auth element, including one sent
				// mid-exchange, so a restarted exchange runs from a clean state with the newly
				// named mechanism.
				var challenger = Stream.Settings.SaslAuthenticator.CreateChallenger(Stream.ToInternal, auth.Mechanism);
				// A mechanism that needs TLS on an unencrypted stream gets an encryption-required
				// error, and the auth data is never processed.
				if (challenger.IsTlsRequired && !Stream.Properties.GetValueOrDefault<bool>(XStreamProperties.IsTlsEnabled))
				{
					await Stream.WriteElementAsync(XSaslErrors.EncryptionRequired, asyncOptions).ConfigureAwait(false);
					return false;
				}

				var authResponse = await challenger.ProcessAuthAsync(auth, asyncOptions).ConfigureAwait(false);
				await Stream.WriteElementAsync(authResponse, asyncOptions).ConfigureAwait(false);
				// If the first reply is not a success, it is a challenge or failure already
				// written to the client, and the inner loop waits for the client's next element.
				if (authResponse.Name == XSaslSuccess.XName)
				{
					// Expiry, DeviceId and ApplicationId are only written when the challenger
					// supplies them.
					Stream.Properties.SetValue(SaslProperties.IsNegotiated, true);
					Stream.Properties.SetValue(SaslProperties.Mechanism, challenger.Mechanism);
					if (challenger.Expiry != null)
						Stream.Properties.SetValue(SaslProperties.Expiry, challenger.Expiry);
					if (challenger.DeviceId != null)
						Stream.Properties.SetValue(SaslProperties.DeviceId, challenger.DeviceId);
					if (challenger.ApplicationId != null)
						Stream.Properties.SetValue(SaslProperties.ApplicationId, challenger.ApplicationId);
					Stream.ToInternal = challenger.To;
					return true;
				}

				while (true)
				{
					var challengeResponse = await Stream.ReadElementAsync(asyncOptions).ConfigureAwait(false);
					// A null read means the remote side closed the stream, so it is raised as a
					// remote Closed stream error.
					if (challengeResponse is null)
						throw new XStreamErrorException(Streams.Errors.XStreamErrors.Closed, isRemote: true);
					// A fresh auth leaves the inner loop, and the outer loop builds a new
					// challenger for it.
					if (challengeResponse.Name == XSaslAuth.XName)
					{
						auth = (XSaslAuth)challengeResponse;
						break;
					}

					if (challengeResponse.Name == XSaslAbort.XName)
					{
						// The challenger sees the abort before the aborted error is written and
						// false is returned.
						await challenger.ProcessAbortAsync((XSaslAbort)challengeResponse, asyncOptions).ConfigureAwait(false);
						await Stream.WriteElementAsync(XSaslErrors.Aborted, asyncOptions).ConfigureAwait(false);
						return false;
					}

					if (challengeResponse.Name == XSaslResponse.XName)
					{
						challengeResponse = await challenger.ProcessResponseAsync((XSaslResponse)challengeResponse, asyncOptions).ConfigureAwait(false);
						await Stream.WriteElementAsync(challengeResponse, asyncOptions).ConfigureAwait(false);
						// A non-success reply, such as another challenge, keeps the inner loop
						// reading.
						if (challengeResponse.Name == XSaslSuccess.XName)
						{
							Stream.Properties.SetValue(SaslProperties.IsNegotiated, true);
							Stream.Properties.SetValue(SaslProperties.Mechanism, challenger.Mechanism);
							if (challenger.Expiry != null)
								Stream.Properties.SetValue(SaslProperties.Expiry, challenger.Expiry);
							if (challenger.DeviceId != null)
								Stream.Properties.SetValue(SaslProperties.DeviceId, challenger.DeviceId);
							if (challenger.ApplicationId != null)
								Stream.Properties.SetValue(SaslProperties.ApplicationId, challenger.ApplicationId);
							Stream.ToInternal = challenger.To;
							return true;
						}
					}
					else if (challengeResponse.Name == XSaslFailure.XName)
						throw new XSaslFailureException((XSaslFailure)challengeResponse);
					else
						throw new XStreamErrorException(Streams.Errors.XStreamErrors.BadFormat);
				}
			}
		}

		protected override Task<Boolean> NegotiateAsyncCore(XElement element, AsyncOptions asyncOptions)
		{
			Validate.Argument.IsNamed(nameof(element), element, XSaslAuth.XName);

			// The caller's cancellation token is replaced with None, so once started the exchange
			// is not cancelled through that token.
			asyncOptions = asyncOptions.With(System.Threading.CancellationToken.None);
			return NegotiateAsync((XSaslAuth)element, asyncOptions);
		}

		#endregion
	}
}
