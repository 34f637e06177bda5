using Android.Content;
using SolteLio.UI;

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
			// Always returns this fixed host. Setting the value has no effect.
			get { return "messages.example"; }
			set { } // Ignore assignments to HostName
		}
	}
}
