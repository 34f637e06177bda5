// Stand-in for the apps' message server: the users area (sign-in info and status, tokens, password reset, profiles, EULAs, user groups), answered with 005's own stanza classes from the data file; what the apps set is kept in memory.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using SolteLio.Applications;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.SafeZone.Users.Protocol;

namespace MessageServer
{
	// Data file: per account "preRegistered", "profile" { form field → value }, "groups" [ group id ];
	// "userGroups": [ { "id", "type", "fields": { form field → value } } ]; "eula": { "url", "timestamp" }.
	// Password reset is taken and nothing is sent: the request stays in server.Received (sign-up and verification mail: SignUps.cs).
	public class Users : IArea
	{
		public void Register (MessageServer server)
		{
			_server = server;
			server.Answer (XSafeZoneUserSignInInfo.XName, SignInInfo);
			server.Answer (XSafeZoneUserSignInStatus.XName, SignInStatus);
			server.Answer (XSafeZoneUserToken.XName, Token);
			server.Answer (XSafeZoneUserInvalidateTokens.XName, (session, query) => AccountOf (session) == null ? query.ToError (XStanzaErrors.NotAuthorized) : query.ToResult ());
			server.Answer (XSafeZoneUserProfiles.XName, Profiles);
			server.Answer (XSafeZoneUserProfile.XName, Profile);
			server.Answer (XSafeZoneUserEulas.XName, Eulas);
			server.Answer (XSafeZoneUserEula.XName, (session, query) => query.ToResult (EulaOf (AccountOf (session))));
			server.Answer (XSafeZoneUserEulaAccept.XName, EulaAccept);
			server.Answer (XSafeZoneUserGroups.XName, Groups);
			server.Answer (XSafeZoneUserGroup.XName, Group);
			server.Answer (XSafeZoneUserGroupMemberships.XName, Memberships);
			server.Answer (XSafeZoneUserGroupAdd.XName, (session, query) => ChangeMembership (session, query, ((XSafeZoneUserGroupAdd) query.RequestOrResponse).GroupId, true));
			server.Answer (XSafeZoneUserGroupRemove.XName, (session, query) => ChangeMembership (session, query, ((XSafeZoneUserGroupRemove) query.RequestOrResponse).GroupId, false));
		}

		ServerData Data => _server.Data;

		ServerData.Account AccountOf (Session session) => session.From == null ? null : _server.Accounts.Find (session.From.ToBareString ());

		XQuery SignInInfo (Session session, XQuery query)
		{
			var request = (XSafeZoneUserSignInInfo) query.RequestOrResponse;
			var account = _server.Accounts.Find ((string) request.EmailAddress);
			return query.ToResult (new XSafeZoneUserSignInInfo {
				EmailAddress = request.EmailAddress,
				Exists = account != null,
				IsMe = account == null ? (bool?) null : true,
				IsPreRegistered = account == null ? (bool?) null : account.PreRegistered,
				SamlUrl = _server.Saml.UrlOf ((string) request.EmailAddress)
			});
		}

		XQuery SignInStatus (Session session, XQuery query)
		{
			var account = AccountOf (session);
			if (account == null)
				return query.ToResult (new XSafeZoneUserSignInStatus { Status = XSafeZoneUserStatuses.None });
			return query.ToResult (new XSafeZoneUserSignInStatus {
				SafeZoneId = SafeZones.IdOf (Data),
				UserId = (XAccountId) account.Email,
				Status = account.PreRegistered ? XSafeZoneUserStatuses.Pre : account.Pending ? XSafeZoneUserStatuses.Pending : XSafeZoneUserStatuses.Registered,
				ApplicationIds = account.Applications.Select (a => (XServerId) a).ToArray ()
			});
		}

		// One token per account; asking again (or for another device) gives the same one. Invalidating it is taken.
		// Asked with a single sign-on sign-up token (after that sign-up, not signed in), the token of the account signed up with it.
		XQuery Token (Session session, XQuery query)
		{
			var request = (XSafeZoneUserToken) query.RequestOrResponse;
			var account = request.SamlToken == null ? AccountOf (session) : _server.Accounts.Find (_server.Saml.EmailOf (request.SamlToken));
			if (account == null)
				return query.ToError (XStanzaErrors.NotAuthorized);
			if (request.Invalidate == true)
				return query.ToResult ();
			return query.ToResult (new XSafeZoneUserToken {
				UserId = (XAccountId) account.Email,
				ApplicationId = request.ApplicationId,
				Token = _server.Accounts.TokenOf (account.Email)
			});
		}

		XSafeZoneUserProfile ProfileOf (ServerData.Account account) => _profiles.GetOrAdd (account.Email.ToLowerInvariant (), _ => {
			var form = SafeZones.FormOf (account.Profile);
			if (!form.Contains (XSafeZoneUserFields.EmailAddress.Name))
				form.SetValue (XSafeZoneUserFields.EmailAddress.Name, account.Email);
			// Each field carries its label, as the core defines it (the sign-up form's too).
			foreach (var field in form.Fields)
				field.Label = SignUps.KnownFields.FirstOrDefault (k => k.Name == field.Name)?.Label;
			return new XSafeZoneUserProfile { SafeZoneId = SafeZones.IdOf (Data), UserId = (XAccountId) account.Email, DataForm = form };
		});

		XQuery Profiles (Session session, XQuery query)
		{
			var account = AccountOf (session);
			if (account == null)
				return query.ToError (XStanzaErrors.NotAuthorized);
			lock (_profiles)
				return query.ToResult (new XSafeZoneUserProfiles { Profiles = new [] { ProfileOf (account).DeepClone () } });
		}

		// Get gives the account's profile; set takes the submitted fields into it.
		XQuery Profile (Session session, XQuery query)
		{
			var account = AccountOf (session);
			if (account == null)
				return query.ToError (XStanzaErrors.NotAuthorized);
			lock (_profiles) {
				var profile = ProfileOf (account);
				if (query.IsGet)
					return query.ToResult (profile.DeepClone ());
				var submitted = ((XSafeZoneUserProfile) query.RequestOrResponse).DataForm;
				foreach (var field in submitted?.Fields ?? Enumerable.Empty<SolteLio.Messaging.Modules.DataForms.Protocol.XDataField> ())
					profile.DataForm.SetValues (field.Name, field.Values.Select (v => (object) v.Value).ToArray ());
				return query.ToResult ();
			}
		}

		XSafeZoneUserEula EulaOf (ServerData.Account account)
		{
			if (Data.Eula == null || account == null)
				return null;
			var eula = new XSafeZoneUserEula {
				SafeZoneId = SafeZones.IdOf (Data),
				UserId = (XAccountId) account.Email,
				Url = new Uri ((string) Data.Eula ["url"]),
				Timestamp = (DateTimeOffset?) Data.Eula ["timestamp"]
			};
			if (_acceptedEulas.TryGetValue (account.Email.ToLowerInvariant (), out var accepted) && accepted >= eula.Timestamp)
				eula.Status = XSafeZoneUserEulaStatuses.Accepted;
			return eula;
		}

		XQuery Eulas (Session session, XQuery query)
		{
			var eula = EulaOf (AccountOf (session));
			return query.ToResult (new XSafeZoneUserEulas { Eulas = eula == null ? new XSafeZoneUserEula [0] : new [] { eula } });
		}

		XQuery EulaAccept (Session session, XQuery query)
		{
			var account = AccountOf (session);
			if (account == null)
				return query.ToError (XStanzaErrors.NotAuthorized);
			var accept = (XSafeZoneUserEulaAccept) query.RequestOrResponse;
			_acceptedEulas [account.Email.ToLowerInvariant ()] = accept.Timestamp ?? DateTimeOffset.UtcNow;
			return query.ToResult ();
		}

		IEnumerable<XSafeZoneUserGroup> AllGroups () => (Data.UserGroups ?? new JArray ()).Select (g => {
			var group = new XSafeZoneUserGroup {
				SafeZoneId = SafeZones.IdOf (Data),
				Id = (XStringId) (string) g ["id"],
				Type = (string) g ["type"] ?? "open"
			};
			group.DataForm = SafeZones.FormOf (g ["fields"] as JObject);
			return group;
		});

		XQuery Groups (Session session, XQuery query)
		{
			var request = (XSafeZoneUserGroups) query.RequestOrResponse;
			var ids = request.Groups.Select (g => g.Id).ToList ();
			var groups = AllGroups ().Where (g => ids.Count == 0 || ids.Contains (g.Id));
			return query.ToResult (new XSafeZoneUserGroups { SafeZoneId = request.SafeZoneId, Groups = groups.ToArray () });
		}

		XQuery Group (Session session, XQuery query)
		{
			var id = ((XSafeZoneUserGroup) query.RequestOrResponse).Id;
			var group = AllGroups ().FirstOrDefault (g => g.Id == id);
			return group == null ? query.ToError (XStanzaErrors.ItemNotFound) : query.ToResult (group);
		}

		HashSet<string> MembershipOf (ServerData.Account account) =>
			_memberships.GetOrAdd (account.Email.ToLowerInvariant (), _ => new HashSet<string> (account.Groups));

		XQuery Memberships (Session session, XQuery query)
		{
			var account = AccountOf (session);
			if (account == null)
				return query.ToError (XStanzaErrors.NotAuthorized);
			var groups = MembershipOf (account);
			lock (groups)
				return query.ToResult (new XSafeZoneUserGroupMemberships {
					Memberships = new [] { new XSafeZoneUserGroupMembership {
						SafeZoneId = SafeZones.IdOf (Data),
						UserId = (XAccountId) account.Email,
						GroupIds = groups.Select (g => (XStringId) g).ToArray ()
					} }
				});
		}

		XQuery ChangeMembership (Session session, XQuery query, XStringId groupId, bool add)
		{
			var account = AccountOf (session);
			if (account == null)
				return query.ToError (XStanzaErrors.NotAuthorized);
			if (!AllGroups ().Any (g => g.Id == groupId))
				return query.ToError (XStanzaErrors.ItemNotFound);
			var groups = MembershipOf (account);
			lock (groups) {
				if (add)
					groups.Add ((string) groupId);
				else
					groups.Remove ((string) groupId);
			}
			return query.ToResult ();
		}

		MessageServer _server;
		readonly ConcurrentDictionary<string, XSafeZoneUserProfile> _profiles = new ConcurrentDictionary<string, XSafeZoneUserProfile> ();
		readonly ConcurrentDictionary<string, DateTimeOffset> _acceptedEulas = new ConcurrentDictionary<string, DateTimeOffset> ();
		readonly ConcurrentDictionary<string, HashSet<string>> _memberships = new ConcurrentDictionary<string, HashSet<string>> ();
	}
}
