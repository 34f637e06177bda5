/*
 * Keeps an SMS auth record for the signed-in user in the secret store. On sign-in it runs Refresh
 * through ExecuteAsync, which fetches the auth from the SMS auth client, generates one if the
 * server reports item-not-found, and stores its string form under the service id and user id. On
 * sign-out it clears that entry. An interlocked flag allows one Refresh at a time, and
 * IsRefreshing is true while one runs.
 */
using System;
using System.Threading.Tasks;
using JetBrains.Annotations;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using SolteLio.UI;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.Messaging.Security.Service;
using SolteLio.SafeZone.Sms.Protocol;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Sms.Service;

namespace SolteLio.Applications.Services
{
	public class SmsAuthService : Service, ISmsAuthService
	{

		/// <summary>
		/// Claimed by TrySet when Refresh starts and reset in its finally block, so a call made
		/// while a refresh is running returns at once.
		/// </summary>
		private readonly InterlockedFlag _refreshing;

		private readonly SmsAuthServiceSettings _settings;

		private bool _isRefreshing;

		#region Constructors/Destructors/Finalizers

		[PublicAPI]
		[Preserve]
		public SmsAuthService([NotNull]SmsAuthServiceSettings settings)
		{
			_refreshing = new InterlockedFlag();

			_settings = settings.AsSealed();

			Disposable.Add(_settings.SignInService.AddSignInTask(this.OnSignInAsync));
			Disposable.Add(_settings.SignInService.AddSignOutTask(this.OnSignOutAsync));
		}

		#endregion

		#region Methods

		private Task OnSignInAsync(AsyncOptions asyncOptions)
		{
			return this.ExecuteAsync(x => x.Refresh(), x => x.IsRefreshing, asyncOptions);
		}

		private Task OnSignOutAsync(AsyncOptions asyncOptions)
		{
			XAccountId userId = _settings.SignInService.UserId;

			if (userId != null)
			{
				_settings.SecretService.Clear(_settings.ServiceId, userId);
			}

			return Task.CompletedTask;
		}

		/// <summary>
		/// Being async void, callers cannot await this or see its errors; every exception is caught
		/// and logged below instead.
		/// </summary>
		public async void Refresh()
		{
			if (!_refreshing.TrySet())
				return;

			try
			{
				var signInState = _settings.SignInService.State;

				// Does nothing unless the user is signed in or signing in.
				if (signInState != SignInState.SignedIn && signInState != SignInState.SigningIn)
					return;

				this.IsRefreshing = true;

				// Repeats the whole get, generate and store sequence whenever the server answers
				// with an aborted error. Any other stanza error is rethrown to the outer catch.
				while (true)
				{
					try
					{
						var userId = _settings.SignInService.UserId;

						if (userId == null)
							break;

						XSafeZoneSmsAuth safeZoneSmsAuth = null;

						// get auth

						try
						{
							safeZoneSmsAuth = await _settings.AuthClientService.SmsAuthClient.GetAuthAsync(AsyncOptions.None);
						}
						catch (XStanzaErrorException x)
						{
							// Item-not-found means no auth exists yet, so safeZoneSmsAuth stays
							// null and one is generated below.
							if (!x.StanzaError.ConditionEquals(XStanzaErrors.ItemNotFound))
								throw;
						}

						// generate new auth if not found

						if (safeZoneSmsAuth == null)
						{
							await _settings.AuthClientService.SmsAuthClient.GenerateAuthAsync(AsyncOptions.None);

							safeZoneSmsAuth = await _settings.AuthClientService.SmsAuthClient.GetAuthAsync(AsyncOptions.None);
						}

						// update auth

						_settings.SecretService.Set(_settings.ServiceId, userId, safeZoneSmsAuth.ToString());

						Tracer.For(this).Information("Updated SMS auth.");

						break;
					}
					catch (XStanzaErrorException x)
					{
						if (!x.StanzaError.ConditionEquals(XStanzaErrors.Aborted))
							throw;
					}
				}
			}
			catch (Exception x)
			{
				Tracer.For(this).With(x).Error("Failed to update SMS auth.");
			}
			finally
			{
				this.IsRefreshing = false;

				// Released last, after IsRefreshing is cleared, so the next Refresh can claim the
				// flag.
				_refreshing.Reset();
			}
		}

		#endregion

		#region Properties/Indexers/Events

		public bool IsRefreshing
		{
			get => this.Get(ref _isRefreshing);
			private set => this.Set(ref _isRefreshing, value);
		}

		public XServerId ServiceId => _settings.ServiceId;

		#endregion
	}
}
