using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services
{
	/// <summary>
	/// The id of the signed-in account, kept in the app's stored settings so that a saved sign-in
	/// survives a restart; null clears it.
	/// </summary>
	public class UserIdService : Service, IUserIdService
	{
		private const string UserIdName = "UserId";

		private readonly ISettingsService _settingsService;

		[Preserve]
		public UserIdService([NotNull] ISettingsService settingsService)
		{
			_settingsService = settingsService;
		}

		public XAccountId UserId
		{
			get => _settingsService.Provider.TryGetValue(UserIdName, out string value) && !string.IsNullOrEmpty(value) ? (XAccountId)value : null;
			set
			{
				if (value is null)
					_settingsService.Provider.ClearValue(UserIdName);
				else
					_settingsService.Provider.SetValue(UserIdName, value.ToString());
			}
		}
	}
}
