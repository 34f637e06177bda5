// Stand-in for the apps' message server: its accounts from the data file (SCRAM secrets for the typed password), the JWT it issues per account and checks at login, and the resource binding.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResourceBinding.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol.Errors;
using SolteLio.Messaging.Modules.Sasl.Protocol.Scram;
using SolteLio.Threading.Tasks;

namespace MessageServer
{
	public class Accounts : ISaslUserProvider, IScramSecretsProvider
	{
		public Accounts (ServerData data) { _data = data; }

		public ServerData.Account Find (string email) =>
			_data.Accounts.FirstOrDefault (a => string.Equals (a.Email, email, StringComparison.OrdinalIgnoreCase));

		public Task<SaslUser> FindAsync (XAccountId id, AsyncOptions asyncOptions) => FindAsync (id.ToString (), asyncOptions);

		public Task<SaslUser> FindAsync (string userName, AsyncOptions asyncOptions)
		{
			var account = Find (userName);
			return Task.FromResult (account == null ? null : new SaslUser ((XAccountId) account.Email, false));
		}

		public Task<ScramSecrets> FindAsync (XAccountId userId, string mechanism, AsyncOptions asyncOptions)
		{
			var account = Find (userId.ToString ());
			// An account with no password (single sign-on) has no secrets.
			if (account == null || account.Password == null && account.Secrets == null)
				return Task.FromResult<ScramSecrets> (null);
			if (account.Secrets != null)
				return Task.FromResult (account.Secrets);
			var password = ScramAlgorithmSuites.Sha1.CreatePassword (account.Password);
			return Task.FromResult (new ScramSecrets (userId, password.ServerKey, password.StoredKey, password.Salt, password.IterationCount));
		}

		// One token per account, the same when asked again: header.payload.signature, signed with the server's own key.
		public string TokenOf (string email) => _tokens.GetOrAdd (email.ToLowerInvariant (), e => {
			var header = Base64Url (Encoding.UTF8.GetBytes ("{\"alg\":\"HS256\",\"typ\":\"JWT\"}"));
			var payload = Base64Url (Encoding.UTF8.GetBytes ($"{{\"sub\":\"{e}\",\"iss\":\"{MessageServer.ServerId}\"}}"));
			return header + "." + payload + "." + Sign (header + "." + payload);
		});

		// The account a token was issued to, or null when this server did not sign it.
		public string AccountOf (string token)
		{
			var parts = token.Split ('.');
			if (parts.Length != 3 || parts [2] != Sign (parts [0] + "." + parts [1]))
				return null;
			return _tokens.FirstOrDefault (t => t.Value == token).Key;
		}

		string Sign (string text)
		{
			using (var hmac = new HMACSHA256 (_key))
				return Base64Url (hmac.ComputeHash (Encoding.UTF8.GetBytes (text)));
		}

		static string Base64Url (byte [] bytes) => Convert.ToBase64String (bytes).TrimEnd ('=').Replace ('+', '-').Replace ('/', '_');

		readonly ServerData _data;
		readonly byte [] _key = RandomNumberGenerator.GetBytes (32);
		readonly ConcurrentDictionary<string, string> _tokens = new ConcurrentDictionary<string, string> ();
	}

	// The JWT login: the token the server issued names the account; any other fails as not authorized.
	class JwtAuthenticator : ISaslAuthenticator
	{
		public JwtAuthenticator (Accounts accounts) { _accounts = accounts; }

		public XSaslMechanisms Mechanisms => new XSaslMechanisms { Mechanisms = new [] { "JWT" } };

		public ISaslChallenger CreateChallenger (XId to, string mechanism) => new Challenger (_accounts);

		readonly Accounts _accounts;

		class Challenger : ISaslChallenger
		{
			public Challenger (Accounts accounts) { _accounts = accounts; }

			public XServerId ApplicationId => null;
			public string DeviceId => null;
			public DateTimeOffset? Expiry => null;
			public bool IsTlsRequired => false;
			public string Mechanism => "JWT";
			public XId To { get; private set; }

			public Task ProcessAbortAsync (XSaslAbort abort, AsyncOptions asyncOptions) => Task.CompletedTask;

			public Task<XElement> ProcessAuthAsync (XSaslAuth auth, AsyncOptions asyncOptions)
			{
				var account = auth.Data == null ? null : _accounts.AccountOf (Encoding.UTF8.GetString (auth.Data));
				if (account == null)
					return Task.FromResult ((XElement) XSaslErrors.NotAuthorized);
				To = (XAccountId) account;
				return Task.FromResult ((XElement) new XSaslSuccess ());
			}

			public Task<XElement> ProcessResponseAsync (XSaslResponse response, AsyncOptions asyncOptions) =>
				Task.FromResult ((XElement) XSaslErrors.MalformedRequest);

			readonly Accounts _accounts;
		}
	}

	class BindProvider : IBindProvider
	{
		public Task<XAccountResourceId> BindAsync (XAccountResourceId id, XServerId applicationId, string deviceId, IPAddress ipAddress, AsyncOptions asyncOptions) =>
			Task.FromResult (id);

		public Task<XAccountResourceId> BindAsync (XAccountId id, XServerId applicationId, string deviceId, IPAddress ipAddress, AsyncOptions asyncOptions) =>
			Task.FromResult (id.ToFull (deviceId ?? "phone"));
	}
}
