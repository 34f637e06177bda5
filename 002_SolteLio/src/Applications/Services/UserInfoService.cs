/*
 * Keeps the signed-in user's id, email, display name and photo as observable properties. The
 * constructor registers a sign-in task that runs Refresh and a sign-out task that clears every
 * field, and both registrations go into Disposable. Refresh fetches the profiles over an enabled
 * client channel and loads the photo through the image cache. It publishes the results only if the
 * user is still signed in or signing in once those loads finish.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Drawing;
using SolteLio.Messaging;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using static Validate;

namespace SolteLio.Applications.Services
{
	/// <summary>
	/// The signed-in user's details, read from the user's profiles at each sign-in and on
	/// Refresh, and cleared at sign-out.
	/// </summary>
	[CancelAsync]
	public class UserInfoService : Service, IUserInfoService
	{
		#region Constructors

		[Preserve]
		public UserInfoService([NotNull] UserInfoServiceSettings settings)
		{
			Argument.IsNotNull(settings, nameof(settings));

			_settings = settings.AsSealed();

			// Both registrations go into Disposable, so they are removed when the service is
			// disposed.
			Disposable.Add(_settings.SignInService.AddSignInTask(OnSignInAsync));
			Disposable.Add(_settings.SignInService.AddSignOutTask(OnSignOutAsync));
		}

		#endregion

		#region Private

		private Task OnSignInAsync([CancelAsync] AsyncOptions asyncOptions)
		{
			// Hands Refresh and the IsRefreshing selector to ExecuteAsync, which produces the task
			// returned for the sign-in.
			return this.ExecuteAsync(x => x.Refresh(), _ => _.IsRefreshing, asyncOptions);
		}

		private Task OnSignOutAsync([CancelAsync] AsyncOptions asyncOptions)
		{
			// Clears at once and completes synchronously; a Refresh still awaiting its profiles
			// then finds the user signed out and writes nothing.
			IsAvailable = false;
			UserId = null;
			EmailAddress = null;
			DisplayName = null;
			Photo = null;
			return Task.CompletedTask;
		}

		/// <summary>
		/// SigningIn counts too, so a Refresh started before the state reaches SignedIn is not
		/// skipped.
		/// </summary>
		private bool IsSignedIn => _settings.SignInService.State == SignInState.SignedIn || _settings.SignInService.State == SignInState.SigningIn;

		#endregion

		#region IUserInfoService

		/// <summary>
		/// async void: callers cannot await it, so every exception is caught and logged inside.
		/// </summary>
		public async void Refresh()
		{
			// One refresh at a time; a call during a refresh returns at once.
			if (!_refreshing.TrySet())
			{
				return;
			}

			try
			{
				// Returns before IsRefreshing is set; the finally block still clears the flag.
				if (!IsSignedIn)
				{
					return;
				}

				IsRefreshing = true;

				XSafeZoneUserProfiles profiles;
				// The channel is enabled only around the profile request; the using scope ends
				// before the photo is loaded.
				using (_settings.ClientChannelService.Enable())
				{
					profiles = await _settings.UserClientService.UserClient.GetProfilesAsync(AsyncOptions.Default);
				}

				// Each field is taken from the first profile that has it.
				var forms = profiles.Select(x => x.DataForm).ToArray();
				var photoUrl = XSafeZoneUserFields.PhotoUrl.GetValueOrDefault(forms);
				// Stays null when no profile has a photo URL or the load fails; a failed photo is
				// only logged and the other fields are still published.
				NImage photo = null;
				if (photoUrl != null)
				{
					try
					{
						photo = await _settings.ImageCacheService.GetImageAsync(photoUrl, AsyncOptions.Default);
					}
					catch (Exception ex)
					{
						this.Tracer().With(ex).Warning("Failed to load the user photo.");
					}
				}

				// A sign-out while the profiles were loading has cleared the details; they stay cleared.
				if (!IsSignedIn)
				{
					return;
				}

				// The id comes from the sign-in service, not from the profiles.
				UserId = _settings.SignInService.UserId;
				EmailAddress = XSafeZoneUserFields.EmailAddress.GetValueOrDefault(forms);
				DisplayName = XSafeZoneUserFields.DisplayName.GetValueOrDefault(forms);
				Photo = photo;
				// Written after the other fields, so anyone watching IsAvailable finds them
				// already updated.
				IsAvailable = true;
			}
			catch (Exception ex)
			{
				// A failure fetching the profiles leaves the previous details as they were.
				this.Tracer().With(ex).Error("Failed to load the user details.");
			}
			finally
			{
				// Runs on every exit, the early returns included, so the next Refresh can start.
				IsRefreshing = false;
				_refreshing.Reset();
			}
		}

		public string DisplayName
		{
			get { return Get(ref _displayName); }
			private set { Set(ref _displayName, value); }
		}

		public EmailAddress EmailAddress
		{
			get { return Get(ref _emailAddress); }
			private set { Set(ref _emailAddress, value); }
		}

		public bool IsAvailable
		{
			get { return Get(ref _isAvailable); }
			private set { Set(ref _isAvailable, value); }
		}

		public bool IsRefreshing
		{
			get { return Get(ref _isRefreshing); }
			private set { Set(ref _isRefreshing, value); }
		}

		public NImage Photo
		{
			get { return Get(ref _photo); }
			private set { Set(ref _photo, value); }
		}

		public XAccountId UserId
		{
			get { return Get(ref _userId); }
			private set { Set(ref _userId, value); }
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// TrySet at the top of Refresh succeeds only when no other refresh holds it; Reset in the
		/// finally block releases it.
		/// </summary>
		private readonly InterlockedFlag _refreshing = new InterlockedFlag();
		private readonly UserInfoServiceSettings _settings;

		private string _displayName;
		private EmailAddress _emailAddress;
		private bool _isAvailable;
		private bool _isRefreshing;
		private NImage _photo;
		private XAccountId _userId;

		#endregion
	}
}
