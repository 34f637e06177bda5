// Stand-in for the apps' message server: the data file it is started with (accounts and what the server owns that the screens list).
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MessageServer
{
	public partial class ServerData
	{
		public List<Account> Accounts { get; set; } = new List<Account> ();

		// What the server owns that the screens list, as plain JSON read by each area (an area may add its own in a partial piece).
		public JObject SafeZone { get; set; }
		public JArray UserGroups { get; set; }
		public JArray TipCategories { get; set; }
		public JObject Eula { get; set; }

		public static ServerData Load (string path) => JsonConvert.DeserializeObject<ServerData> (File.ReadAllText (path));

		public partial class Account
		{
			public string Email { get; set; }
			public string Password { get; set; }
			public List<string> Applications { get; set; } = new List<string> ();
			// An account the safe zone made for the user, who has not signed up yet (signs in with the password given, then signs up).
			public bool PreRegistered { get; set; }
			// The profile form's fields (name → value) and the user groups the account is a member of.
			public JObject Profile { get; set; }
			public List<string> Groups { get; set; } = new List<string> ();
		}
	}
}
