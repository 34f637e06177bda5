// Stand-in for the apps' message server: the safe zone's sign-up (the organisations found by an e-mail's domain, the sign-up form, the sign-up itself and the verification mail asked for), answered with 005's own stanza classes from the data file; a sign-up makes an account pending its e-mail verification, and the sign-ups and verification requests are kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using SolteLio;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Sasl.Protocol.Scram;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Protocol.SignUp;

namespace MessageServer
{
	public partial class ServerData
	{
		// "signUp": { "domains": [ e-mail domain ], "organization", "passwordRequired", "fields": [ { "var" (a user field of the core, or plain text), "label", "required" } ] }.
		public JObject SignUp { get; set; }

		public partial class Account
		{
			// Signed up and not yet verified: signs in with the secrets it sent, and its status is pending.
			public bool Pending { get; set; }
			[Newtonsoft.Json.JsonIgnore]
			public ScramSecrets Secrets { get; set; }
		}
	}

	public partial class MessageServer
	{
		public SignUps SignUps { get; internal set; }
	}

	public class SignUps : IArea
	{
		public void Register (MessageServer server)
		{
			_server = server;
			server.SignUps = this;
			server.Answer (XSafeZoneUserSignUpInfos.XName, Infos);
			server.Answer (XSafeZoneUserSignUpInfo.XName, Info);
			server.Answer (XSafeZoneUserSignUp.XName, SignUp);
			server.Answer (XSafeZoneUserSendVerifyEmail.XName, SendVerifyEmail);
		}

		// Each sign-up taken, in order, as the app sent it.
		public IReadOnlyList<XSafeZoneUserSignUp> Taken {
			get { lock (_taken) return _taken.ToArray (); }
		}

		// Each verification mail asked for, in order.
		public IReadOnlyList<XSafeZoneUserSendVerifyEmail> VerifyRequests {
			get { lock (_verifyRequests) return _verifyRequests.ToArray (); }
		}

		ServerData Data => _server.Data;

		bool Serves (string domain) => Data.SignUp != null && domain != null &&
			(Data.SignUp ["domains"] as JArray ?? new JArray ()).Any (d => string.Equals ((string) d, domain, StringComparison.OrdinalIgnoreCase));

		XSafeZoneUserSignUpInfo InfoOf (string email) => new XSafeZoneUserSignUpInfo {
			SafeZoneId = SafeZones.IdOf (Data),
			OrganizationName = (string) Data.SignUp ["organization"],
			EulaUrl = Data.Eula == null ? null : new Uri ((string) Data.Eula ["url"]),
			IsPasswordRequired = (bool?) Data.SignUp ["passwordRequired"],
			EmailAddress = (SolteLio.Net.EmailAddress) email
		};

		// The organisations found by the e-mail's domain (none by place: the data file names no place); asked with neither, by a signed-in
		// pre-registered account, the safe zone that made it, for its e-mail.
		XQuery Infos (Session session, XQuery query)
		{
			var request = (XSafeZoneUserSignUpInfos) query.RequestOrResponse;
			var result = new XSafeZoneUserSignUpInfos { DomainName = request.DomainName };
			var account = session.From == null ? null : _server.Accounts.Find (session.From.ToBareString ());
			if (Serves (request.DomainName?.ToString ()))
				result.Add (InfoOf (null));
			else if (Data.SignUp != null && request.DomainName == null && request.Latitude == null && account?.PreRegistered == true)
				result.Add (InfoOf (account.Email));
			return query.ToResult (result);
		}

		// The sign-up form of the safe zone: its info and the form's fields; asked with a single sign-on sign-up token, with the token's address.
		XQuery Info (Session session, XQuery query)
		{
			var request = (XSafeZoneUserSignUpInfo) query.RequestOrResponse;
			var email = _server.Saml.EmailOf (request.SamlToken);
			if (Data.SignUp == null || request.SafeZoneId != SafeZones.IdOf (Data) && email == null)
				return query.ToError (XStanzaErrors.ItemNotFound);
			var info = InfoOf (email);
			var form = new XDataForm ("form");
			form.Fields = (Data.SignUp ["fields"] as JArray ?? new JArray ()).Select (f => {
				// A user field the core defines (its type, label and validation rule), else a plain text field.
				var field = KnownFields.FirstOrDefault (k => k.Name == (string) f ["var"])?.AsUnsealed () ?? new XDataField { Name = (string) f ["var"], Type = "text-single" };
				field.Label = (string) f ["label"] ?? field.Label;
				return (bool?) f ["required"] == true ? field.AsRequired () : field;
			}).ToArray ();
			info.DataForm = form;
			return query.ToResult (info);
		}

		// A sign-up makes a pending account signing in with the password's secrets (a pre-registered account's is replaced); an e-mail with another account is refused.
		// One with a single sign-on sign-up token is for the token's address (it signs in with the token the server gives for it); an unknown token is refused.
		XQuery SignUp (Session session, XQuery query)
		{
			var signUp = ((XSafeZoneUserSignUp) query.RequestOrResponse).DeepClone ();
			var email = signUp.SamlToken == null ? (string) signUp.EmailAddress : _server.Saml.EmailOf (signUp.SamlToken);
			lock (_taken) {
				var existing = email == null ? null : _server.Accounts.Find (email);
				if (email == null || existing != null && !existing.PreRegistered)
					return query.ToError (XStanzaErrors.Conflict);
				Data.Accounts.Remove (existing);
				_taken.Add (signUp);
				var password = signUp.Password;
				Data.Accounts.Add (new ServerData.Account {
					Email = email,
					Pending = true,
					Applications = { "com.soltelio.safezoneapp" },
					Profile = new JObject ((signUp.DataForm?.Fields ?? Enumerable.Empty<XDataField> ())
						.Select (f => new JProperty (f.Name.ToString (), f.Values.FirstOrDefault ()?.Value))),
					Secrets = password == null ? null : new ScramSecrets ((XAccountId) email, password.ServerKey, password.StoredKey, password.Salt, password.IterationCount ?? 4096)
				});
			}
			var result = signUp.DeepClone ();
			result.SafeZoneId ??= SafeZones.IdOf (Data);
			result.UserId = (XAccountId) email;
			result.Password = null;
			return query.ToResult (result);
		}

		XQuery SendVerifyEmail (Session session, XQuery query)
		{
			lock (_verifyRequests)
				_verifyRequests.Add (((XSafeZoneUserSendVerifyEmail) query.RequestOrResponse).DeepClone ());
			return query.ToResult ();
		}

		internal static readonly XDataField [] KnownFields = typeof (XSafeZoneUserFields).GetFields (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
			.Select (f => f.GetValue (null)).OfType<XDataField> ().ToArray ();

		MessageServer _server;
		readonly List<XSafeZoneUserSignUp> _taken = new List<XSafeZoneUserSignUp> ();
		readonly List<XSafeZoneUserSendVerifyEmail> _verifyRequests = new List<XSafeZoneUserSendVerifyEmail> ();
	}
}
