/*
 * Stores the message server host name in a private shared-preferences file and falls back to a
 * fixed default host when none is saved.
 */
using Android.App;
using Android.Content;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidMessageServerService : Service, IMessageServerService
	{
		public const string DevTestPreferencesFileName = "devtest-preferences";
		public const string MessageServerPreferenceKey = "message-server";

		[Preserve]
		public AndroidMessageServerService()
		{ }

		public string HostName
		{
			get { return Preferences.GetString(MessageServerPreferenceKey, null) ?? "messages.example"; }
			// Apply writes asynchronously. Storing null removes the key, so the getter then
			// returns the default.
			set { Preferences.Edit().PutString(MessageServerPreferenceKey, value).Apply(); }
		}

		/// <summary>
		/// Fetched again on every access rather than cached.
		/// </summary>
		private static ISharedPreferences Preferences =>
			Application.Context.GetSharedPreferences(DevTestPreferencesFileName, FileCreationMode.Private);
	}
}
