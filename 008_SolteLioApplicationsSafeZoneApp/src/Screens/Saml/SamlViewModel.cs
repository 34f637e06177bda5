/*
 * Turns a token delivered by a browser-based SAML flow into sign-in, sign-up or an alert.
 * OnTokenReceived sends the token to one of two async handlers. Each handler shows the blocking
 * overlay and calls the user client with the overlay's AsyncOptions. It then navigates to
 * SamlSignedIn, SamlVerifyEmail or SamlSignUp, or shows a failed-operation alert. Cancellation is
 * ignored, any other exception goes to the alert, and the overlay is always hidden afterwards.
 */
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Applications.Common;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Net;
using SolteLio.SafeZone.Core.Protocol.Service;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Protocol.Service;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using System;
using System.Linq;

namespace SolteLio.Applications.SafeZoneApp.Screens.Saml
{
	[CancelAsync]
	public sealed class SamlViewModel : ViewModel
	{
		private readonly BlockingOperationViewModel _blockingOperationViewModel = new BlockingOperationViewModel();
		private readonly FailedOperationViewModel   _failedOperationViewModel;
		private readonly SamlViewModelSettings      _settings;

		#region Construction

		[Preserve]
		public SamlViewModel([NotNull] SamlViewModelSettings settings)
		{
			_settings = settings.AsSealed();
			_failedOperationViewModel = new FailedOperationViewModel(i18nService: settings.I18nService);

			// Cancelling surfaces as OperationCanceledException, which both handlers ignore
			// without showing an alert.
			_blockingOperationViewModel.ShouldDisplayCancelButton = true;
		}

		protected override void OnDisposing()
		{
			using(_blockingOperationViewModel)
			using(_failedOperationViewModel)
			{
				// NOOP
			}

			base.OnDisposing();
		}
		#endregion

		#region Property Accessors/Mutators

		public IBlockingOperationViewModel  BlockingOperationViewModel => _blockingOperationViewModel;
		public IFailedOperationViewModel    FailedOperationViewModel => _failedOperationViewModel;
		#endregion

		#region Command Handlers

		/// <summary>
		/// Because this is async void and nothing awaits it, every exception has to be handled
		/// inside. The outer catch absorbs ObjectDisposedException raised anywhere in the handler.
		/// </summary>
		private async void HandleSignInToken(EmailAddress emailAddress, string token)
		{
			try
			{
				_blockingOperationViewModel.Reset();
				// A fixed 50 percent progress bar replaces the spinner during sign-in.
				_blockingOperationViewModel.ShouldDisplayActivityAnimation = false;
				_blockingOperationViewModel.ShouldDisplayProgressBar       = true;
				_blockingOperationViewModel.ProgressBarPercentage          = 50;
				_blockingOperationViewModel.DescriptionLabelText           = _settings.I18nService.SignInSigningInOperationDescription;
				_blockingOperationViewModel.ShouldDisplay                  = true;

				// Both awaited calls in this handler receive the same options taken from the
				// overlay.
				var asyncOptions = _blockingOperationViewModel.AsyncOptions;

				try
				{
					/* Update user client with credentials supplied by browser */
					_settings.CredentialsProviderService.CredentialsProvider.SetCredentials(token);

					/* Get sign in status */
					var signInStatus = await _settings.UserClientService.UserClient.GetSignInStatusAsync(asyncOptions);

					// The outcome is registered, pending, or neither, and neither shows the
					// not-registered alert.
					if(signInStatus.IsRegistered)
					{
						/* Verify that user has access to current app */
						if(!signInStatus.ApplicationIds.Contains(ApplicationIds.SafeZoneAppId))
						{
							/* Display service error alert */
							_failedOperationViewModel.MessageText    = _settings.I18nService.AccountNotAuthorizedAlertViewMessage;
							_failedOperationViewModel.TitleText      = _settings.I18nService.AccountNotAuthorizedAlertViewTitle;
							_failedOperationViewModel.ShouldDisplay  = true;
							return;
						}

						/* Save credentials and complete sign in */
						_settings.SignInService.SetCredentialsToken(signInStatus.UserId, token);
						_settings.SignInService.SaveCredentials();
						_settings.SignInService.SignIn();

						/* Navigate to next screen */
						this.Navigate(
							new SamlSignedIn()
						);
						return;
					}

					// A pending user gets the token stored but not persisted, and is not signed
					// in, so sign-up can continue with it.
					if(signInStatus.IsPending)
					{
						/* Save credentials to allow pending user to complete sign-up */
						_settings.SignInService.SetCredentialsToken(signInStatus.UserId, token);

						/* Get sign up information */
						var signUpInfo = await _settings.UserClientService.UserClient.GetSignUpInfoAsync(signInStatus.SafeZoneId, asyncOptions);

						this.Navigate(
							new SamlVerifyEmail(safeZoneId: signInStatus.SafeZoneId, emailAddress: signUpInfo.EmailAddress ?? emailAddress)
						);
						return;
					}

					/* Display account not registered alert */
					_failedOperationViewModel.MessageText    = _settings.I18nService.AccountNotRegisteredAlertViewMessage;
					_failedOperationViewModel.TitleText      = _settings.I18nService.AccountNotRegisteredAlertViewTitle;
					_failedOperationViewModel.ShouldDisplay  = true;
				}
				catch(OperationCanceledException)
				{
					/* NOOP */
				}
				catch(Exception exception)
				{
					_failedOperationViewModel.DisplayForException(exception);
				}
				finally
				{
					// This runs on every path, including the early returns and the alert branches.
					_blockingOperationViewModel.ShouldDisplay = false;
				}
			}
			catch(ObjectDisposedException)
			{
				/* NOOP */
			}
		}

		/// <summary>
		/// Sign-up shows a spinner instead of a progress bar while the form is fetched by token.
		/// </summary>
		private async void HandleSignUpToken(EmailAddress emailAddress, string token)
		{
			try
			{
				try
				{
					_blockingOperationViewModel.Reset();
					_blockingOperationViewModel.ShouldDisplayActivityAnimation = true;
					_blockingOperationViewModel.ShouldDisplayProgressBar       = false;
					_blockingOperationViewModel.DescriptionLabelText  = _settings.I18nService.SignUpRetrievingFormOperationDescription;
					_blockingOperationViewModel.ShouldDisplay         = true;

					var asyncOptions = _blockingOperationViewModel.AsyncOptions;

					var signUpInfo = await _settings.UserClientService.UserClient.GetSignUpInfoAsync(token, asyncOptions);
					// The email is filled in only when the server returned null.
					signUpInfo.EmailAddress ??= emailAddress;

					var emailAddressDataField = XSafeZoneUserFields.EmailAddress.WithValue(signUpInfo.EmailAddress).AsRequired();
					emailAddressDataField.Label = _settings.I18nService.FormLabelEmail;

					// A new array replaces the fields with the required email field first, for
					// example [email, name, phone] from [name, phone].
					signUpInfo.DataForm.Fields = signUpInfo.DataForm.Fields.Prepend(emailAddressDataField).ToArray();

					this.Navigate(
						new SamlSignUp(
							signUpInfo:   signUpInfo,
							token:        token
						));
				}
				catch(OperationCanceledException)
				{
					/* NOOP */
				}
				catch(Exception exception)
				{
					_failedOperationViewModel.DisplayForException(exception);
				}
				finally
				{
					_blockingOperationViewModel.ShouldDisplay = false;
				}
			}
			catch(ObjectDisposedException)
			{
				/* NOOP */
			}
		}

		/// <summary>
		/// Neither handler is awaited, so this returns immediately and results arrive through
		/// navigation or the alert.
		/// </summary>
		public void OnTokenReceived([NotNull] EmailAddress emailAddress, [NotEmpty] string token, bool isSignUpToken)
		{
			if(isSignUpToken)
			{
				HandleSignUpToken(emailAddress, token);
			}
			else
			{
				HandleSignInToken(emailAddress, token);
			}
		}
		#endregion
	}
}
