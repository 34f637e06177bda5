using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
	/// <summary>
	/// The services the user details are read through: sign-in for the account and its
	/// start/end, the user client for the profile, the image cache for the photo.
	/// </summary>
	public class UserInfoServiceSettings : Settings
	{
		[PreserveAttribute]
		public UserInfoServiceSettings([NotNull] ISignInService signInService, [NotNull] IUserClientService userClientService, [NotNull] IClientChannelService clientChannelService, [NotNull] IImageCacheService imageCacheService)
		{
			SignInService = signInService;
			UserClientService = userClientService;
			ClientChannelService = clientChannelService;
			ImageCacheService = imageCacheService;
		}

		public IClientChannelService ClientChannelService { get; }

		public IImageCacheService ImageCacheService { get; }

		public ISignInService SignInService { get; }

		public IUserClientService UserClientService { get; }
	}
}
