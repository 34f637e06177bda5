/*
 * Builds the protocol payloads for user management in a safe zone and wraps them into XQuery
 * requests. The payloads cover accounts, groups, templates, forms, EULAs, tokens, SAML links and
 * opt-out. Most payload types get a pair of methods. The first fills a new payload from its
 * arguments through an object initializer. Its "...Request" companion builds that payload through
 * XFragment<T>.Build and hands it to XFragment<XQuery>.Build.SetRequest or GetRequest, along with
 * optional to and from addresses. The methods keep no state and can be called in any order;
 * overloads differ only in which payload fields they set, and the rest stay at their defaults.
 */
using System;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Domain;
using SolteLio.SafeZone.Users.Protocol.SignUp;
using SolteLio.Net;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Patterns.Contracts;
using Wkx;
using System.Linq;
using System.Collections.Generic;

namespace SolteLio.SafeZone.Users.Service
{
	/// <summary>
	/// Every method is an extension on XBuilder&lt;T&gt;, and the type argument decides which
	/// overload applies. No method body reads the builder's state, so the companions can pass
	/// XFragment&lt;T&gt;.Build as the receiver when they call the payload method statically.
	/// Changes such as create, delete, grant and opt-out are wrapped with SetRequest. Reads are
	/// wrapped with GetRequest, and so are Decode and Refresh, which carry a token.
	/// </summary>
	public static class XBuilderExtensions
	{
		/// <summary>
		/// The three preserve flags are plain bools, so each is always sent explicitly; passing
		/// false does not leave a flag unset.
		/// </summary>
		public static XSafeZoneUserApplyTemplate ApplyTemplate(this XBuilder<XSafeZoneUserApplyTemplate> builder,
			XServerId safeZoneId, XAccountId userId, XStringId templateId, bool preserveUserGroups,
			bool preserveRegionGroups, bool preserveRoleAccounts)
		{
			return new XSafeZoneUserApplyTemplate
			{
				SafeZoneId = safeZoneId,
				UserId = userId,
				TemplateId = templateId,
				PreserveUserGroups = preserveUserGroups,
				PreserveRegionGroups = preserveRegionGroups,
				PreserveRoleAccounts = preserveRoleAccounts
			};
		}

		/// <summary>
		/// The to and from addresses default to null and go unchanged to the XQuery builder, which
		/// decides how a missing address is handled.
		/// </summary>
		public static XQuery ApplyTemplateRequest(this XBuilder<XSafeZoneUserApplyTemplate> builder,
			XServerId safeZoneId, XAccountId userId, XStringId templateId, bool preserveUserGroups,
			bool preserveRegionGroups, bool preserveRoleAccounts, XId to = null, XId from = null)
		{
			// Calls ApplyTemplate directly with a fresh XFragment builder rather than the incoming
			// builder, so the result does not depend on which builder instance the caller holds.
			return XFragment<XQuery>.Build.SetRequest(ApplyTemplate(XFragment<XSafeZoneUserApplyTemplate>.Build, safeZoneId, userId, templateId, preserveUserGroups, preserveRegionGroups, preserveRoleAccounts), to, from);
		}

		/// <summary>
		/// Identifies the account by user id and leaves Old unset. The overload at 60 does the
		/// reverse, so a payload carries either UserId or Old, never both.
		/// </summary>
		public static XSafeZoneUserChangeEmail Set(this XBuilder<XSafeZoneUserChangeEmail> builder,
			XServerId safeZoneId, XAccountId userId, EmailAddress newEmailAddress)
		{
			return new XSafeZoneUserChangeEmail
			{
				SafeZoneId = safeZoneId,
				UserId = userId,
				New = newEmailAddress
			};
		}

		/// <summary>
		/// Wraps the user-id form of the email change as a set request.
		/// </summary>
		public static XQuery SetRequest(this XBuilder<XSafeZoneUserChangeEmail> builder,
			XServerId safeZoneId, XAccountId userId, EmailAddress newEmailAddress, XId to = null,
			XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Set(XFragment<XSafeZoneUserChangeEmail>.Build, safeZoneId, userId, newEmailAddress), to, from);
		}

		/// <summary>
		/// Identifies the account by its current email address instead of an id, and leaves UserId
		/// at its default.
		/// </summary>
		public static XSafeZoneUserChangeEmail Set(this XBuilder<XSafeZoneUserChangeEmail> builder,
			XServerId safeZoneId, EmailAddress oldEmailAddress, EmailAddress newEmailAddress)
		{
			return new XSafeZoneUserChangeEmail
			{
				SafeZoneId = safeZoneId,
				Old = oldEmailAddress,
				New = newEmailAddress
			};
		}

		/// <summary>
		/// Same wrapping as the user-id variant, but the payload names the account by its old
		/// address.
		/// </summary>
		public static XQuery SetRequest(this XBuilder<XSafeZoneUserChangeEmail> builder,
			XServerId safeZoneId, EmailAddress oldEmailAddress, EmailAddress newEmailAddress, XId to = null,
			XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Set(XFragment<XSafeZoneUserChangeEmail>.Build, safeZoneId, oldEmailAddress, newEmailAddress), to, from);
		}

		/// <summary>
		/// The plain string goes through SafeZoneUserPassword.CreatePassword before it is stored,
		/// so the payload never holds the raw argument. No account or token is set, so the payload
		/// names no one else.
		/// </summary>
		public static XSafeZoneUserChangePassword Set(this XBuilder<XSafeZoneUserChangePassword> builder, string newPassword)
		{
			return new XSafeZoneUserChangePassword
			{
				NewPassword = SafeZoneUserPassword.CreatePassword(newPassword)
			};
		}

		/// <summary>
		/// Pairs the new password with an emailed token and leaves UserId unset. This is the form
		/// for a change proven by a token rather than by naming an account.
		/// </summary>
		public static XSafeZoneUserChangePassword Set(this XBuilder<XSafeZoneUserChangePassword> builder, string emailToken, string newPassword)
		{
			return new XSafeZoneUserChangePassword
			{
				EmailToken = emailToken,
				NewPassword = SafeZoneUserPassword.CreatePassword(newPassword)
			};
		}

		/// <summary>
		/// Names the target account by id and leaves EmailToken unset. Like the other overloads, it
		/// converts the password through CreatePassword.
		/// </summary>
		public static XSafeZoneUserChangePassword Set(this XBuilder<XSafeZoneUserChangePassword> builder, XAccountId userId, string newPassword)
		{
			return new XSafeZoneUserChangePassword
			{
				UserId = userId,
				NewPassword = SafeZoneUserPassword.CreatePassword(newPassword)
			};
		}

		/// <summary>
		/// Takes an already built password payload, because the three Set overloads differ in which
		/// identifier they fill. The usual order is to call one Set overload, then pass its result
		/// here.
		/// </summary>
		public static XQuery SetRequest(this XBuilder<XSafeZoneUserChangePassword> builder, XSafeZoneUserChangePassword password, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(password, to, from);
		}

		/// <summary>
		/// Sets Id to the form id; the safe zone scopes which form that id refers to.
		/// </summary>
		public static XSafeZoneUserDeleteForm Delete(this XBuilder<XSafeZoneUserDeleteForm> builder, XServerId safeZoneId, XStringId formId)
		{
			return new XSafeZoneUserDeleteForm
			{
				SafeZoneId = safeZoneId,
				Id = formId
			};
		}

		/// <summary>
		/// Deletion is a change, so it is wrapped with SetRequest.
		/// </summary>
		public static XQuery DeleteRequest(this XBuilder<XSafeZoneUserDeleteForm> builder, XServerId safeZoneId, XStringId formId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Delete(XFragment<XSafeZoneUserDeleteForm>.Build, safeZoneId, formId), to, from);
		}

		/// <summary>
		/// Same shape as the form delete, but it produces a distinct payload type for groups.
		/// </summary>
		public static XSafeZoneUserDeleteGroup Delete(this XBuilder<XSafeZoneUserDeleteGroup> builder, XServerId safeZoneId, XStringId groupId)
		{
			return new XSafeZoneUserDeleteGroup
			{
				SafeZoneId = safeZoneId,
				Id = groupId
			};
		}

		/// <summary>
		/// Wraps the group delete as a set request.
		/// </summary>
		public static XQuery DeleteRequest(this XBuilder<XSafeZoneUserDeleteGroup> builder, XServerId safeZoneId, XStringId groupId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Delete(XFragment<XSafeZoneUserDeleteGroup>.Build, safeZoneId, groupId), to, from);
		}

		/// <summary>
		/// Names the account to delete by safe zone and user id.
		/// </summary>
		public static XSafeZoneUserDelete Delete(this XBuilder<XSafeZoneUserDelete> builder, XServerId safeZoneId, XAccountId userId)
		{
			return new XSafeZoneUserDelete()
			{
				SafeZoneId = safeZoneId,
				UserId = userId
			};
		}

		/// <summary>
		/// Wraps the user delete as a set request.
		/// </summary>
		public static XQuery DeleteRequest(this XBuilder<XSafeZoneUserDelete> builder, XServerId safeZoneId, XAccountId userId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Delete(XFragment<XSafeZoneUserDelete>.Build, safeZoneId, userId), to, from);
		}

		/// <summary>
		/// Targets a template by id within the safe zone.
		/// </summary>
		public static XSafeZoneUserDeleteTemplate Delete(this XBuilder<XSafeZoneUserDeleteTemplate> builder, XServerId safeZoneId, XStringId templateId)
		{
			return new XSafeZoneUserDeleteTemplate
			{
				SafeZoneId = safeZoneId,
				Id = templateId
			};
		}

		/// <summary>
		/// Wraps the template delete as a set request.
		/// </summary>
		public static XQuery DeleteRequest(this XBuilder<XSafeZoneUserDeleteTemplate> builder, XServerId safeZoneId, XStringId templateId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Delete(XFragment<XSafeZoneUserDeleteTemplate>.Build, safeZoneId, templateId), to, from);
		}

		/// <summary>
		/// Disable and Enable build separate payload types with the same two fields; the type alone
		/// tells them apart.
		/// </summary>
		public static XSafeZoneUserDisable Disable(this XBuilder<XSafeZoneUserDisable> builder, XServerId safeZoneId, XAccountId userId)
		{
			return new XSafeZoneUserDisable()
			{
				SafeZoneId = safeZoneId,
				UserId = userId
			};
		}

		/// <summary>
		/// Wraps the disable payload as a set request.
		/// </summary>
		public static XQuery DisableRequest(this XBuilder<XSafeZoneUserDisable> builder, XServerId safeZoneId, XAccountId userId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Disable(XFragment<XSafeZoneUserDisable>.Build, safeZoneId, userId), to, from);
		}

		/// <summary>
		/// Mirror of Disable, with the same identifying fields.
		/// </summary>
		public static XSafeZoneUserEnable Enable(this XBuilder<XSafeZoneUserEnable> builder, XServerId safeZoneId, XAccountId userId)
		{
			return new XSafeZoneUserEnable()
			{
				SafeZoneId = safeZoneId,
				UserId = userId
			};
		}

		/// <summary>
		/// Wraps the enable payload as a set request.
		/// </summary>
		public static XQuery EnableRequest(this XBuilder<XSafeZoneUserEnable> builder, XServerId safeZoneId, XAccountId userId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Enable(XFragment<XSafeZoneUserEnable>.Build, safeZoneId, userId), to, from);
		}

		/// <summary>
		/// Records acceptance of a EULA at the given URL and time. The timestamp here is not
		/// nullable, unlike the one in the EULA Set overload below.
		/// </summary>
		public static XSafeZoneUserEulaAccept Accept(this XBuilder<XSafeZoneUserEulaAccept> builder, XServerId safeZoneId, DateTimeOffset timestamp, Uri url)
		{
			return new XSafeZoneUserEulaAccept
			{
				SafeZoneId = safeZoneId,
				Timestamp = timestamp,
				Url = url
			};
		}

		/// <summary>
		/// Accepting is a change, so the payload goes through SetRequest.
		/// </summary>
		public static XQuery AcceptRequest(this XBuilder<XSafeZoneUserEulaAccept> builder, XServerId safeZoneId, DateTimeOffset timestamp, Uri url, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Accept(XFragment<XSafeZoneUserEulaAccept>.Build, safeZoneId, timestamp, url), to, from);
		}

		/// <summary>
		/// Only SafeZoneId is set, so Url and Timestamp stay unset and the payload asks for the
		/// current EULA.
		/// </summary>
		public static XSafeZoneUserEula Get(this XBuilder<XSafeZoneUserEula> builder, XServerId safeZoneId)
		{
			return new XSafeZoneUserEula()
			{
				SafeZoneId = safeZoneId
			};
		}

		/// <summary>
		/// The same payload type is used for both reading and writing; GetRequest here and
		/// SetRequest below tell the two apart.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserEula> builder, XServerId safeZoneId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserEula>.Build, safeZoneId), to, from);
		}

		/// <summary>
		/// The timestamp is nullable, so a null value is stored as-is and Timestamp stays empty in
		/// the payload.
		/// </summary>
		public static XSafeZoneUserEula Set(this XBuilder<XSafeZoneUserEula> builder, XServerId safeZoneId, Uri url, DateTimeOffset? timestamp)
		{
			return new XSafeZoneUserEula()
			{
				SafeZoneId = safeZoneId,
				Url = url,
				Timestamp = timestamp
			};
		}

		/// <summary>
		/// Builds the EULA from its parts and wraps it as a set request.
		/// </summary>
		public static XQuery SetRequest(this XBuilder<XSafeZoneUserEula> builder, XServerId safeZoneId, Uri url, DateTimeOffset? timestamp, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Set(XFragment<XSafeZoneUserEula>.Build, safeZoneId, url, timestamp), to, from);
		}

		/// <summary>
		/// The PostSharp NotNull contract rejects a null eula before the body runs.
		/// </summary>
		public static XQuery SetRequest(this XBuilder<XSafeZoneUserEula> builder, [NotNull]
			XSafeZoneUserEula eula, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(eula, to, from);
		}

		/// <summary>
		/// Creates an empty XSafeZoneUserEulas inline with no filter fields, since this overload
		/// takes no arguments that would fill one.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserEulas> builder, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(new XSafeZoneUserEulas(), to, from);
		}

		/// <summary>
		/// Identifies a form by safe zone and id, for reading.
		/// </summary>
		public static XSafeZoneUserForm Get(this XBuilder<XSafeZoneUserForm> builder, XServerId safeZoneId, XStringId formId)
		{
			return new XSafeZoneUserForm
			{
				SafeZoneId = safeZoneId,
				Id = formId
			};
		}

		/// <summary>
		/// Wraps the form lookup as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserForm> builder, XServerId safeZoneId, XStringId formId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserForm>.Build, safeZoneId, formId), to, from);
		}

		/// <summary>
		/// Sends a caller-built form unchanged, so whatever fields the caller filled are what the
		/// request carries.
		/// </summary>
		public static XQuery SetRequest(this XBuilder<XSafeZoneUserForm> builder, XSafeZoneUserForm form, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(form, to, from);
		}

		/// <summary>
		/// Role is a free string; it is copied into the payload without any checks here.
		/// </summary>
		public static XSafeZoneUserGrantRole GrantRole(this XBuilder<XSafeZoneUserGrantRole> builder, XServerId safeZoneId, XAccountId userId, string role)
		{
			return new XSafeZoneUserGrantRole
			{
				SafeZoneId = safeZoneId,
				UserId = userId,
				Role = role
			};
		}

		/// <summary>
		/// Granting a role is a change, so it uses SetRequest.
		/// </summary>
		public static XQuery GrantRoleRequest(this XBuilder<XSafeZoneUserGrantRole> builder, XServerId safeZoneId, XAccountId userId, string role, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(GrantRole(XFragment<XSafeZoneUserGrantRole>.Build, safeZoneId, userId, role), to, from);
		}

		/// <summary>
		/// Adds the named user to the group.
		/// </summary>
		public static XSafeZoneUserGroupAdd Add(this XBuilder<XSafeZoneUserGroupAdd> builder, XServerId safeZoneId, XAccountId userId, XStringId groupId)
		{
			return new XSafeZoneUserGroupAdd
			{
				SafeZoneId = safeZoneId,
				UserId = userId,
				GroupId = groupId
			};
		}

		/// <summary>
		/// Leaves UserId unset, so the payload names no user. It differs from the overload above
		/// only by that missing field.
		/// </summary>
		public static XSafeZoneUserGroupAdd Add(this XBuilder<XSafeZoneUserGroupAdd> builder, XServerId safeZoneId, XStringId groupId)
		{
			return new XSafeZoneUserGroupAdd
			{
				SafeZoneId = safeZoneId,
				GroupId = groupId
			};
		}

		/// <summary>
		/// Wraps the add for a named user.
		/// </summary>
		public static XQuery AddRequest(this XBuilder<XSafeZoneUserGroupAdd> builder, XServerId safeZoneId, XAccountId userId, XStringId groupId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Add(XFragment<XSafeZoneUserGroupAdd>.Build, safeZoneId, userId, groupId), to, from);
		}

		/// <summary>
		/// Wraps the form without a user. Passing a null user id to the overload above would also
		/// leave UserId null, so both paths would send the same payload.
		/// </summary>
		public static XQuery AddRequest(this XBuilder<XSafeZoneUserGroupAdd> builder, XServerId safeZoneId, XStringId groupId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Add(XFragment<XSafeZoneUserGroupAdd>.Build, safeZoneId, groupId), to, from);
		}

		/// <summary>
		/// Selects the members to add by a tags match instead of by listing ids, and leaves UserIds
		/// unset.
		/// </summary>
		public static XSafeZoneUserGroupMassAdd MassAdd(this XBuilder<XSafeZoneUserGroupMassAdd> builder, XServerId safeZoneId, XStringId groupId, XTagsMatch tagsMatch)
		{
			return new XSafeZoneUserGroupMassAdd
			{
				SafeZoneId = safeZoneId,
				GroupId = groupId,
				TagsMatch = tagsMatch
			};
		}

		/// <summary>
		/// Stores the enumerable as given, without copying it. A lazy sequence is therefore
		/// enumerated only when something later reads UserIds.
		/// </summary>
		public static XSafeZoneUserGroupMassAdd MassAdd(this XBuilder<XSafeZoneUserGroupMassAdd> builder, XServerId safeZoneId, XStringId groupId, IEnumerable<XAccountId> userIds)
		{
			return new XSafeZoneUserGroupMassAdd
			{
				SafeZoneId = safeZoneId,
				GroupId = groupId,
				UserIds = userIds
			};
		}

		/// <summary>
		/// Wraps the form with an explicit list of user ids.
		/// </summary>
		public static XQuery MassAddRequest(this XBuilder<XSafeZoneUserGroupMassAdd> builder, XServerId safeZoneId, XStringId groupId, IEnumerable<XAccountId> userIds, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(MassAdd(XFragment<XSafeZoneUserGroupMassAdd>.Build, safeZoneId, groupId, userIds), to, from);
		}

		/// <summary>
		/// Wraps the form that matches users by tags.
		/// </summary>
		public static XQuery MassAddRequest(this XBuilder<XSafeZoneUserGroupMassAdd> builder, XServerId safeZoneId, XStringId groupId, XTagsMatch match, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(MassAdd(XFragment<XSafeZoneUserGroupMassAdd>.Build, safeZoneId, groupId, match), to, from);
		}

		/// <summary>
		/// Selects members to remove by tags only.
		/// </summary>
		public static XSafeZoneUserGroupMassRemove MassRemove(this XBuilder<XSafeZoneUserGroupMassRemove> builder, XServerId safeZoneId, XStringId groupId, XTagsMatch tagsMatch)
		{
			return new XSafeZoneUserGroupMassRemove
			{
				SafeZoneId = safeZoneId,
				GroupId = groupId,
				TagsMatch = tagsMatch
			};
		}

		/// <summary>
		/// Unlike MassAdd, the list overload still requires a tags match and sets both TagsMatch
		/// and UserIds in one payload.
		/// </summary>
		public static XSafeZoneUserGroupMassRemove MassRemove(this XBuilder<XSafeZoneUserGroupMassRemove> builder, XServerId safeZoneId, XStringId groupId, XTagsMatch tagsMatch, IEnumerable<XAccountId> userIds)
		{
			return new XSafeZoneUserGroupMassRemove
			{
				SafeZoneId = safeZoneId,
				GroupId = groupId,
				TagsMatch = tagsMatch,
				UserIds = userIds
			};
		}

		/// <summary>
		/// Wraps the removal that uses only tags.
		/// </summary>
		public static XQuery MassRemoveRequest(this XBuilder<XSafeZoneUserGroupMassRemove> builder, XServerId safeZoneId, XStringId groupId, XTagsMatch match, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(MassRemove(XFragment<XSafeZoneUserGroupMassRemove>.Build, safeZoneId, groupId, match), to, from);
		}

		/// <summary>
		/// Wraps the removal that sends both tags and ids.
		/// </summary>
		public static XQuery MassRemoveRequest(this XBuilder<XSafeZoneUserGroupMassRemove> builder, XServerId safeZoneId, XStringId groupId, XTagsMatch match, IEnumerable<XAccountId> userIds, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(MassRemove(XFragment<XSafeZoneUserGroupMassRemove>.Build, safeZoneId, groupId, match, userIds), to, from);
		}

		/// <summary>
		/// Asks for group memberships within one safe zone.
		/// </summary>
		public static XSafeZoneUserGroupMemberships Get(this XBuilder<XSafeZoneUserGroupMemberships> builder, XServerId safeZoneId)
		{
			return new XSafeZoneUserGroupMemberships
			{
				SafeZoneId = safeZoneId
			};
		}

		/// <summary>
		/// Wraps the memberships lookup as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserGroupMemberships> builder, XServerId safeZoneId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserGroupMemberships>.Build, safeZoneId), to, from);
		}

		/// <summary>
		/// Returns an empty payload with no SafeZoneId. It is the same as calling Get with a null
		/// safe zone id, since that leaves SafeZoneId null as well.
		/// </summary>
		public static XSafeZoneUserGroupMemberships GetRegistered(this XBuilder<XSafeZoneUserGroupMemberships> builder)
		{
			return new XSafeZoneUserGroupMemberships();
		}

		/// <summary>
		/// Wraps the payload that has no safe zone as a get request.
		/// </summary>
		public static XQuery GetRegisteredRequest(this XBuilder<XSafeZoneUserGroupMemberships> builder, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(GetRegistered(XFragment<XSafeZoneUserGroupMemberships>.Build), to, from);
		}

		/// <summary>
		/// The version string is sent along with the group id; whatever it means is left to the
		/// receiver of the query.
		/// </summary>
		public static XSafeZoneUserGroup Get(this XBuilder<XSafeZoneUserGroup> builder, XServerId safeZoneId, XStringId groupId, string version)
		{
			return new XSafeZoneUserGroup()
			{
				SafeZoneId = safeZoneId,
				Id = groupId,
				Version = version
			};
		}

		/// <summary>
		/// Passes the version through unchanged into the group lookup.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserGroup> builder, XServerId safeZoneId, XStringId groupId, string version, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserGroup>.Build, safeZoneId, groupId, version), to, from);
		}

		/// <summary>
		/// Sends a caller-built group unchanged as a set request.
		/// </summary>
		public static XQuery SetRequest(this XBuilder<XSafeZoneUserGroup> builder, XSafeZoneUserGroup group, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(group, to, from);
		}

		/// <summary>
		/// Removes the named user from the group.
		/// </summary>
		public static XSafeZoneUserGroupRemove Remove(this XBuilder<XSafeZoneUserGroupRemove> builder, XServerId safeZoneId, XAccountId userId, XStringId groupId)
		{
			return new XSafeZoneUserGroupRemove()
			{
				SafeZoneId = safeZoneId,
				UserId = userId,
				GroupId = groupId
			};
		}

		/// <summary>
		/// Leaves UserId unset; otherwise the same payload as the overload above.
		/// </summary>
		public static XSafeZoneUserGroupRemove Remove(this XBuilder<XSafeZoneUserGroupRemove> builder, XServerId safeZoneId, XStringId groupId)
		{
			return new XSafeZoneUserGroupRemove()
			{
				SafeZoneId = safeZoneId,
				GroupId = groupId
			};
		}

		/// <summary>
		/// Wraps the form without a user, matching the Add overload at 305.
		/// </summary>
		public static XQuery RemoveRequest(this XBuilder<XSafeZoneUserGroupRemove> builder, XServerId safeZoneId, XStringId groupId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Remove(XFragment<XSafeZoneUserGroupRemove>.Build, safeZoneId, groupId), to, from);
		}

		/// <summary>
		/// Wraps the removal for a named user.
		/// </summary>
		public static XQuery RemoveRequest(this XBuilder<XSafeZoneUserGroupRemove> builder, XServerId safeZoneId, XAccountId userId, XStringId groupId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Remove(XFragment<XSafeZoneUserGroupRemove>.Build, safeZoneId, userId, groupId), to, from);
		}

		/// <summary>
		/// Filters only by safe zone and leaves Groups unset.
		/// </summary>
		public static XSafeZoneUserGroups Get(this XBuilder<XSafeZoneUserGroups> builder, XServerId safeZoneId)
		{
			return new XSafeZoneUserGroups
			{
				SafeZoneId = safeZoneId
			};
		}

		/// <summary>
		/// The outer SafeZoneId stays unset; the zone is copied into each group entry instead.
		/// Select is lazy, so the group objects are built each time Groups is enumerated. A null
		/// groupIds throws ArgumentNullException right away. For example, ids a and b give two
		/// entries that share the same safe zone.
		/// </summary>
		public static XSafeZoneUserGroups Get(this XBuilder<XSafeZoneUserGroups> builder, XServerId safeZoneId, IEnumerable<XStringId> groupIds)
		{
			return new XSafeZoneUserGroups
			{
				Groups = groupIds.Select(x => new XSafeZoneUserGroup { SafeZoneId = safeZoneId, Id = x })
			};
		}

		/// <summary>
		/// Same as the overload above, plus IgnoreForbidden; a null value leaves that flag unset.
		/// </summary>
		public static XSafeZoneUserGroups Get(this XBuilder<XSafeZoneUserGroups> builder, XServerId safeZoneId, IEnumerable<XStringId> groupIds, bool? ignoreForbidden)
		{
			return new XSafeZoneUserGroups
			{
				Groups = groupIds.Select(x => new XSafeZoneUserGroup { SafeZoneId = safeZoneId, Id = x }),
				IgnoreForbidden = ignoreForbidden
			};
		}

		/// <summary>
		/// Returns an empty payload with neither SafeZoneId nor Groups set.
		/// </summary>
		public static XSafeZoneUserGroups GetRegistered(this XBuilder<XSafeZoneUserGroups> builder)
		{
			return new XSafeZoneUserGroups();
		}

		/// <summary>
		/// Wraps the empty groups payload as a get request.
		/// </summary>
		public static XQuery GetRegisteredRequest(this XBuilder<XSafeZoneUserGroups> builder, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(GetRegistered(XFragment<XSafeZoneUserGroups>.Build), to, from);
		}

		/// <summary>
		/// Uses the safe-zone-only Get, so the request carries no Groups list.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserGroups> builder, XServerId safeZoneId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserGroups>.Build, safeZoneId), to, from);
		}

		/// <summary>
		/// An empty payload with neither safe zone nor alias set.
		/// </summary>
		public static XSafeZoneUserId Get(this XBuilder<XSafeZoneUserId> builder)
		{
			return new XSafeZoneUserId();
		}

		/// <summary>
		/// Looks up an identity by alias within a safe zone.
		/// </summary>
		public static XSafeZoneUserId Get(this XBuilder<XSafeZoneUserId> builder, XServerId safeZoneId, string alias)
		{
			return new XSafeZoneUserId()
			{
				SafeZoneId = safeZoneId,
				Alias = alias
			};
		}

		/// <summary>
		/// Wraps the empty payload as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserId> builder, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserId>.Build), to, from);
		}

		/// <summary>
		/// Wraps the alias lookup as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserId> builder, XServerId safeZoneId, string alias, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserId>.Build, safeZoneId, alias), to, from);
		}

		/// <summary>
		/// The NotNull contract rejects a null import batch; the batch is passed through unchanged.
		/// </summary>
		public static XQuery ImportRequest(this XBuilder<XSafeZoneUserImports> builder, [NotNull] XSafeZoneUserImports safeZoneUserImports,
			XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(safeZoneUserImports, to, from);
		}

		/// <summary>
		/// Sets no SafeZoneId. Tokens are selected by user, application and device, and deviceId is
		/// a plain string copied unchanged.
		/// </summary>
		public static XSafeZoneUserInvalidateTokens Invalidate(this XBuilder<XSafeZoneUserInvalidateTokens> builder, XAccountId userId, XServerId applicationId, string deviceId)
		{
			return new XSafeZoneUserInvalidateTokens()
			{
				UserId = userId,
				ApplicationId = applicationId,
				DeviceId = deviceId
			};
		}

		/// <summary>
		/// Invalidating changes state, so it is sent with SetRequest.
		/// </summary>
		public static XQuery InvalidateRequest(this XBuilder<XSafeZoneUserInvalidateTokens> builder, XAccountId userId, XServerId applicationId, string deviceId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Invalidate(XFragment<XSafeZoneUserInvalidateTokens>.Build, userId, applicationId, deviceId), to, from);
		}

		/// <summary>
		/// Only the address is set, with no safe zone.
		/// </summary>
		public static XSafeZoneUserInvite Invite(this XBuilder<XSafeZoneUserInvite> builder, EmailAddress emailAddress)
		{
			return new XSafeZoneUserInvite()
			{
				EmailAddress = emailAddress
			};
		}

		/// <summary>
		/// Wraps the invitation as a set request.
		/// </summary>
		public static XQuery InviteRequest(this XBuilder<XSafeZoneUserInvite> builder, EmailAddress emailAddress, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Invite(XFragment<XSafeZoneUserInvite>.Build, emailAddress), to, from);
		}

		/// <summary>
		/// The NotNull contract rejects a null invites payload; it is sent as built by the caller.
		/// </summary>
		public static XQuery InvitesRequest(this XBuilder<XSafeZoneUserInvites> builder, [NotNull] XSafeZoneUserInvites invites,
			XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(invites, to, from);
		}

		/// <summary>
		/// Despite its name, this method does no decoding; it only stores the encoded string in
		/// Token for the query to carry.
		/// </summary>
		public static XSafeZoneUserManageGroupsToken Decode(this XBuilder<XSafeZoneUserManageGroupsToken> builder, string encodedToken)
		{
			return new XSafeZoneUserManageGroupsToken()
			{
				Token = encodedToken
			};
		}

		/// <summary>
		/// Uses GetRequest, because asking for the token's contents changes nothing.
		/// </summary>
		public static XQuery DecodeRequest(this XBuilder<XSafeZoneUserManageGroupsToken> builder, string encodedToken, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Decode(XFragment<XSafeZoneUserManageGroupsToken>.Build, encodedToken), to, from);
		}

		/// <summary>
		/// Opts out by account id. Force is nullable, so null leaves the field unset rather than
		/// sending false.
		/// </summary>
		public static XSafeZoneUserOptOut OptOut(this XBuilder<XSafeZoneUserOptOut> builder, XServerId safeZoneId, XAccountId userId, bool? force)
		{
			return new XSafeZoneUserOptOut()
			{
				SafeZoneId = safeZoneId,
				UserId = userId,
				Force = force
			};
		}

		/// <summary>
		/// Opts out by address within a safe zone, leaving UserId unset.
		/// </summary>
		public static XSafeZoneUserOptOut OptOut(this XBuilder<XSafeZoneUserOptOut> builder, XServerId safeZoneId, EmailAddress emailAddress, bool? force)
		{
			return new XSafeZoneUserOptOut()
			{
				SafeZoneId = safeZoneId,
				EmailAddress = emailAddress,
				Force = force
			};
		}

		/// <summary>
		/// The token alone selects the target; SafeZoneId, UserId, EmailAddress and Force all stay
		/// unset.
		/// </summary>
		public static XSafeZoneUserOptOut OptOut(this XBuilder<XSafeZoneUserOptOut> builder, string token)
		{
			return new XSafeZoneUserOptOut()
			{
				Token = token,
			};
		}

		/// <summary>
		/// Opts out by address with no safe zone, so SafeZoneId stays unset.
		/// </summary>
		public static XSafeZoneUserOptOut OptOut(this XBuilder<XSafeZoneUserOptOut> builder, EmailAddress emailAddress, bool? force)
		{
			return new XSafeZoneUserOptOut()
			{
				EmailAddress = emailAddress,
				Force = force
			};
		}

		/// <summary>
		/// Wraps the opt-out by address that has no safe zone.
		/// </summary>
		public static XQuery OptOutRequest(this XBuilder<XSafeZoneUserOptOut> builder, EmailAddress emailAddress, bool? force, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(OptOut(XFragment<XSafeZoneUserOptOut>.Build, emailAddress, force), to, from);
		}

		/// <summary>
		/// Wraps the opt-out by address within a safe zone.
		/// </summary>
		public static XQuery OptOutRequest(this XBuilder<XSafeZoneUserOptOut> builder, XServerId safeZoneId, EmailAddress emailAddress, bool? force, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(OptOut(XFragment<XSafeZoneUserOptOut>.Build, safeZoneId, emailAddress, force), to, from);
		}

		/// <summary>
		/// Wraps the opt-out by account id.
		/// </summary>
		public static XQuery OptOutRequest(this XBuilder<XSafeZoneUserOptOut> builder, XServerId safeZoneId, XAccountId userId, bool? force, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(OptOut(XFragment<XSafeZoneUserOptOut>.Build, safeZoneId, userId, force), to, from);
		}

		/// <summary>
		/// Wraps the opt-out that uses only a token.
		/// </summary>
		public static XQuery OptOutRequest(this XBuilder<XSafeZoneUserOptOut> builder, string token, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(OptOut(XFragment<XSafeZoneUserOptOut>.Build, token), to, from);
		}

		/// <summary>
		/// Identifies a profile by safe zone and user.
		/// </summary>
		public static XSafeZoneUserProfile Get(this XBuilder<XSafeZoneUserProfile> builder, XServerId safeZoneId, XAccountId userId)
		{
			return new XSafeZoneUserProfile()
			{
				SafeZoneId = safeZoneId,
				UserId = userId
			};
		}

		/// <summary>
		/// Wraps the profile lookup as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserProfile> builder, XServerId safeZoneId, XAccountId userId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserProfile>.Build, safeZoneId, userId), to, from);
		}

		/// <summary>
		/// Sends a caller-built profile as a set request.
		/// </summary>
		public static XQuery SetRequest(this XBuilder<XSafeZoneUserProfile> builder, XSafeZoneUserProfile profile, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(profile, to, from);
		}

		/// <summary>
		/// An empty payload with no filter fields.
		/// </summary>
		public static XSafeZoneUserProfiles Get(this XBuilder<XSafeZoneUserProfiles> builder)
		{
			return new XSafeZoneUserProfiles();
		}

		public static XQuery GetRequest(this XBuilder<XSafeZoneUserProfiles> builder, XId to = null, XId from = null)
		{
			// Wraps the empty profiles payload as a get request.
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserProfiles>.Build), to, from);
		}

		/// <summary>
		/// Protect and Unprotect are separate payload types with identical fields; the type alone
		/// decides the action.
		/// </summary>
		public static XSafeZoneUserProtect Protect(this XBuilder<XSafeZoneUserProtect> builder, XServerId safeZoneId, XAccountId userId)
		{
			return new XSafeZoneUserProtect()
			{
				SafeZoneId = safeZoneId,
				UserId = userId
			};
		}

		/// <summary>
		/// Wraps the protect payload as a set request.
		/// </summary>
		public static XQuery ProtectRequest(this XBuilder<XSafeZoneUserProtect> builder, XServerId safeZoneId, XAccountId userId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Protect(XFragment<XSafeZoneUserProtect>.Build, safeZoneId, userId), to, from);
		}

		/// <summary>
		/// Force and Synchronous are both nullable and copied as-is, so null leaves each flag
		/// unset.
		/// </summary>
		public static XSafeZoneUserPurge Purge(this XBuilder<XSafeZoneUserPurge> builder, XServerId safeZoneId, XAccountId userId, bool? force, bool? synchronous)
		{
			return new XSafeZoneUserPurge()
			{
				SafeZoneId = safeZoneId,
				UserId = userId,
				Force = force,
				Synchronous = synchronous
			};
		}

		/// <summary>
		/// The parameter named sync feeds the Synchronous field of the payload.
		/// </summary>
		public static XQuery PurgeRequest(this XBuilder<XSafeZoneUserPurge> builder, XServerId safeZoneId, XAccountId userId, bool? force, bool? sync, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Purge(XFragment<XSafeZoneUserPurge>.Build, safeZoneId, userId, force, sync), to, from);
		}

		/// <summary>
		/// Identifies an account by user id and leaves Alias unset.
		/// </summary>
		public static XSafeZoneUser Get(this XBuilder<XSafeZoneUser> builder, XServerId safeZoneId, XAccountId userId)
		{
			return new XSafeZoneUser()
			{
				SafeZoneId = safeZoneId,
				UserId = userId
			};
		}

		/// <summary>
		/// Identifies an account by alias and leaves UserId unset.
		/// </summary>
		public static XSafeZoneUser Get(this XBuilder<XSafeZoneUser> builder, XServerId safeZoneId, string alias)
		{
			return new XSafeZoneUser()
			{
				SafeZoneId = safeZoneId,
				Alias = alias
			};
		}

		/// <summary>
		/// Sets no fields, so nothing names a user or safe zone.
		/// </summary>
		public static XSafeZoneUser GetCurrent(this XBuilder<XSafeZoneUser> builder)
		{
			return new XSafeZoneUser();
		}

		/// <summary>
		/// Sets only the safe zone; no user id or alias is filled in.
		/// </summary>
		public static XSafeZoneUser GetCurrent(this XBuilder<XSafeZoneUser> builder, XServerId safeZoneId)
		{
			return new XSafeZoneUser()
			{
				SafeZoneId = safeZoneId
			};
		}

		/// <summary>
		/// Wraps the safe-zone-only form as a get request.
		/// </summary>
		public static XQuery GetCurrentRequest(this XBuilder<XSafeZoneUser> builder, XServerId safeZoneId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(GetCurrent(XFragment<XSafeZoneUser>.Build, safeZoneId), to, from);
		}

		/// <summary>
		/// Wraps the lookup by user id as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUser> builder, XServerId safeZoneId, XAccountId userId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUser>.Build, safeZoneId, userId), to, from);
		}

		/// <summary>
		/// Wraps the lookup by alias as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUser> builder, XServerId safeZoneId, string alias, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUser>.Build, safeZoneId, alias), to, from);
		}

		/// <summary>
		/// Sends a caller-built user as a set request.
		/// </summary>
		public static XQuery SetRequest(this XBuilder<XSafeZoneUser> builder, XSafeZoneUser safeZoneUser, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(safeZoneUser, to, from);
		}

		/// <summary>
		/// Only the address is set.
		/// </summary>
		public static XSafeZoneUserResetPassword Reset(this XBuilder<XSafeZoneUserResetPassword> builder, EmailAddress emailAddress)
		{
			return new XSafeZoneUserResetPassword()
			{
				EmailAddress = emailAddress
			};
		}

		/// <summary>
		/// Wraps the password reset as a set request.
		/// </summary>
		public static XQuery ResetRequest(this XBuilder<XSafeZoneUserResetPassword> builder, EmailAddress emailAddress, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Reset(XFragment<XSafeZoneUserResetPassword>.Build, emailAddress), to, from);
		}

		/// <summary>
		/// Names the account to restore by safe zone and user id.
		/// </summary>
		public static XSafeZoneUserRestore Restore(this XBuilder<XSafeZoneUserRestore> builder, XServerId safeZoneId, XAccountId userId)
		{
			return new XSafeZoneUserRestore()
			{
				SafeZoneId = safeZoneId,
				UserId = userId
			};
		}

		/// <summary>
		/// Wraps the restore payload as a set request.
		/// </summary>
		public static XQuery RestoreRequest(this XBuilder<XSafeZoneUserRestore> builder, XServerId safeZoneId, XAccountId userId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Restore(XFragment<XSafeZoneUserRestore>.Build, safeZoneId, userId), to, from);
		}

		/// <summary>
		/// Counterpart of GrantRole with the same three fields, in a separate payload type.
		/// </summary>
		public static XSafeZoneUserRevokeRole Revoke(this XBuilder<XSafeZoneUserRevokeRole> builder, XServerId safeZoneId, XAccountId userId, string role)
		{
			return new XSafeZoneUserRevokeRole
			{
				SafeZoneId = safeZoneId,
				UserId = userId,
				Role = role
			};
		}

		/// <summary>
		/// Wraps the revoke as a set request.
		/// </summary>
		public static XQuery RevokeRequest(this XBuilder<XSafeZoneUserRevokeRole> builder, XServerId safeZoneId, XAccountId userId, string role, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Revoke(XFragment<XSafeZoneUserRevokeRole>.Build, safeZoneId, userId, role), to, from);
		}

		/// <summary>
		/// Links an account using a SAML token and leaves ProviderId and ProviderUserId unset.
		/// </summary>
		public static XSafeZoneUserSamlAssociate Associate(this XBuilder<XSafeZoneUserSamlAssociate> builder, XServerId safeZoneId, XAccountId userId, string samlToken)
		{
			return new XSafeZoneUserSamlAssociate()
			{
				SafeZoneId = safeZoneId,
				UserId = userId,
				Token = samlToken
			};
		}

		/// <summary>
		/// Wraps the token form of the association.
		/// </summary>
		public static XQuery AssociateRequest(this XBuilder<XSafeZoneUserSamlAssociate> builder, XServerId safeZoneId, XAccountId userId, string samlToken, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Associate(XFragment<XSafeZoneUserSamlAssociate>.Build, safeZoneId, userId, samlToken), to, from);
		}

		/// <summary>
		/// Links an account by provider and provider-side user id and leaves Token unset. The two
		/// overloads each fill only their own field set.
		/// </summary>
		public static XSafeZoneUserSamlAssociate Associate(this XBuilder<XSafeZoneUserSamlAssociate> builder, XServerId safeZoneId, XAccountId userId, string providerId, string providerUserId)
		{
			return new XSafeZoneUserSamlAssociate()
			{
				SafeZoneId = safeZoneId,
				UserId = userId,
				ProviderId = providerId,
				ProviderUserId = providerUserId
			};
		}

		/// <summary>
		/// Wraps the provider-id form of the association.
		/// </summary>
		public static XQuery AssociateRequest(this XBuilder<XSafeZoneUserSamlAssociate> builder, XServerId safeZoneId, XAccountId userId, string providerId, string providerUserId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Associate(XFragment<XSafeZoneUserSamlAssociate>.Build, safeZoneId, userId, providerId, providerUserId), to, from);
		}

		/// <summary>
		/// The NotNull contract rejects a null payload; the payload is sent as built by the caller.
		/// </summary>
		public static XQuery AssociateRequest(this XBuilder<XSafeZoneUserSamlAssociate> builder, [NotNull]
			XSafeZoneUserSamlAssociate associate, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(associate, to, from);
		}

		/// <summary>
		/// The only shown way to build a dissociate payload is by provider ids; there is no token
		/// overload.
		/// </summary>
		public static XSafeZoneUserSamlDissociate Dissociate(this XBuilder<XSafeZoneUserSamlDissociate> builder, XServerId safeZoneId, XAccountId userId, string providerId, string providerUserId)
		{
			return new XSafeZoneUserSamlDissociate()
			{
				SafeZoneId = safeZoneId,
				UserId = userId,
				ProviderId = providerId,
				ProviderUserId = providerUserId
			};
		}

		/// <summary>
		/// Wraps the dissociate built from provider ids.
		/// </summary>
		public static XQuery DissociateRequest(this XBuilder<XSafeZoneUserSamlDissociate> builder, XServerId safeZoneId, XAccountId userId, string providerId, string providerUserId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Dissociate(XFragment<XSafeZoneUserSamlDissociate>.Build, safeZoneId, userId, providerId, providerUserId), to, from);
		}

		/// <summary>
		/// The NotNull contract rejects a null payload; the parameter name aside, it carries a
		/// dissociate payload.
		/// </summary>
		public static XQuery DissociateRequest(this XBuilder<XSafeZoneUserSamlDissociate> builder, [NotNull]
			XSafeZoneUserSamlDissociate associate, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(associate, to, from);
		}

		/// <summary>
		/// Only the address is set, with no safe zone or user.
		/// </summary>
		public static XSafeZoneUserSendVerifyEmail SendVerify(this XBuilder<XSafeZoneUserSendVerifyEmail> builder, EmailAddress emailAddress)
		{
			return new XSafeZoneUserSendVerifyEmail
			{
				EmailAddress = emailAddress
			};
		}

		/// <summary>
		/// Sending the mail is a change, so it uses SetRequest.
		/// </summary>
		public static XQuery SendVerifyRequest(this XBuilder<XSafeZoneUserSendVerifyEmail> builder, EmailAddress emailAddress, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(SendVerify(XFragment<XSafeZoneUserSendVerifyEmail>.Build, emailAddress), to, from);
		}

		/// <summary>
		/// Looks up sign-in information by email address alone.
		/// </summary>
		public static XSafeZoneUserSignInInfo Get(this XBuilder<XSafeZoneUserSignInInfo> builder, EmailAddress emailAddress)
		{
			return new XSafeZoneUserSignInInfo()
			{
				EmailAddress = emailAddress
			};
		}

		/// <summary>
		/// Wraps the sign-in info lookup as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserSignInInfo> builder, EmailAddress emailAddress, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserSignInInfo>.Build, emailAddress), to, from);
		}

		/// <summary>
		/// Asks for sign-in status within one safe zone.
		/// </summary>
		public static XSafeZoneUserSignInStatus Get(this XBuilder<XSafeZoneUserSignInStatus> builder, XServerId safeZoneId)
		{
			return new XSafeZoneUserSignInStatus()
			{
				SafeZoneId = safeZoneId
			};
		}

		/// <summary>
		/// Wraps the sign-in status lookup as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserSignInStatus> builder, XServerId safeZoneId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserSignInStatus>.Build, safeZoneId), to, from);
		}

		/// <summary>
		/// Carries the SAML token and the id of the requesting application along with the safe
		/// zone.
		/// </summary>
		public static XSafeZoneUserSignUpInfo Get(this XBuilder<XSafeZoneUserSignUpInfo> builder, XServerId safeZoneId, string samlToken, XServerId requestingApplicationId)
		{
			return new XSafeZoneUserSignUpInfo()
			{
				SafeZoneId = safeZoneId,
				SamlToken = samlToken,
				RequestingApplicationId = requestingApplicationId
			};
		}

		/// <summary>
		/// Wraps the sign-up info lookup as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserSignUpInfo> builder, XServerId safeZoneId, string samlToken, XServerId requestingApplicationId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserSignUpInfo>.Build, safeZoneId, samlToken, requestingApplicationId), to, from);
		}

		/// <summary>
		/// Latitude, longitude and distance are nullable and copied unchanged; no check here
		/// requires them to be set together.
		/// </summary>
		public static XSafeZoneUserSignUpInfos Get(this XBuilder<XSafeZoneUserSignUpInfos> builder, DomainName domainName, double? lat, double? lon, int? distance)
		{
			return new XSafeZoneUserSignUpInfos
			{
				DomainName = domainName,
				Latitude = lat,
				Longitude = lon,
				Distance = distance
			};
		}

		/// <summary>
		/// Passes the location filters through unchanged into a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserSignUpInfos> builder, DomainName domainName, double? lat, double? lon, int? distance, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserSignUpInfos>.Build, domainName, lat, lon, distance), to, from);
		}

		/// <summary>
		/// An empty users payload with no filters.
		/// </summary>
		public static XSafeZoneUsers GetCurrent(this XBuilder<XSafeZoneUsers> builder)
		{
			return new XSafeZoneUsers();
		}

		public static XQuery GetCurrentRequest(this XBuilder<XSafeZoneUsers> builder, XId to = null, XId from = null)
		{
			// Wraps the empty users payload as a get request.
			return XFragment<XQuery>.Build.GetRequest(GetCurrent(XFragment<XSafeZoneUsers>.Build), to, from);
		}

		/// <summary>
		/// Every filter after statuses is optional and defaults to null. A search with only a safe
		/// zone, tags and statuses therefore leaves the invite and paging fields unset.
		/// </summary>
		public static XSafeZoneUsers Get(this XBuilder<XSafeZoneUsers> builder, XServerId safeZoneId, XTags tags,
			IEnumerable<string> statuses, string search = null, bool? hasInvite = default, DateTimeOffset? inviteFrom = null, DateTimeOffset? inviteTo = null, XRsmSet rsmSet = null)
		{
			return new XSafeZoneUsers
			{
				Tags = tags,
				SafeZoneId = safeZoneId,
				Statuses = statuses,
				Search = search,
				HasInvite = hasInvite,
				InviteFrom = inviteFrom,
				InviteTo = inviteTo,
				RsmSet = rsmSet,
			};
		}

		/// <summary>
		/// Builds one XSafeZoneUser per id, each carrying only UserId; the safe zone is set on the
		/// outer payload, not on the entries. Select is lazy and throws on a null userIds.
		/// </summary>
		public static XSafeZoneUsers Get(this XBuilder<XSafeZoneUsers> builder, XServerId safeZoneId,
			IEnumerable<XAccountId> userIds, XRsmSet rsmSet = null)
		{
			return new XSafeZoneUsers
			{
				SafeZoneId = safeZoneId,
				Users = userIds.Select(x => new XSafeZoneUser { UserId = x }),
				RsmSet = rsmSet
			};
		}

		/// <summary>
		/// Names rsmSet in the call because the fifth parameter of Get is hasInvite, a bool?, which
		/// could not take an XRsmSet. As a result hasInvite, inviteFrom and inviteTo always stay
		/// null on this path.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUsers> builder, XServerId safeZoneId, XTags tags, IEnumerable<string> statuses, string search = null, XRsmSet rsmSet = null,
			XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUsers>.Build, safeZoneId, tags, statuses, search, rsmSet: rsmSet), to, from);
		}

		/// <summary>
		/// Passes the list of ids and the paging set through unchanged into a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUsers> builder, XServerId safeZoneId,
			IEnumerable<XAccountId> userIds, XRsmSet rsmSet = null, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUsers>.Build, safeZoneId, userIds, rsmSet), to, from);
		}

		/// <summary>
		/// The time zone is a free string copied unchanged.
		/// </summary>
		public static XSafeZoneUserStats Get(this XBuilder<XSafeZoneUserStats> builder, XServerId safeZoneId, string timeZone)
		{
			return new XSafeZoneUserStats()
			{
				SafeZoneId = safeZoneId,
				TimeZone = timeZone
			};
		}

		/// <summary>
		/// Wraps the stats lookup as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserStats> builder, XServerId safeZoneId, string timeZone, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserStats>.Build, safeZoneId, timeZone), to, from);
		}

		/// <summary>
		/// Identifies a template by safe zone and id.
		/// </summary>
		public static XSafeZoneUserTemplate Get(this XBuilder<XSafeZoneUserTemplate> builder, XServerId safeZoneId, XStringId templateId)
		{
			return new XSafeZoneUserTemplate
			{
				SafeZoneId = safeZoneId,
				Id = templateId
			};
		}

		/// <summary>
		/// Wraps the template lookup as a get request.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserTemplate> builder, XServerId safeZoneId, XStringId templateId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserTemplate>.Build, safeZoneId, templateId), to, from);
		}

		/// <summary>
		/// Sends a caller-built template as a set request.
		/// </summary>
		public static XQuery SetRequest(this XBuilder<XSafeZoneUserTemplate> builder, XSafeZoneUserTemplate template, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(template, to, from);
		}

		/// <summary>
		/// Trades a SAML token for a token bound to an application and device; Invalidate and
		/// Expired stay unset.
		/// </summary>
		public static XSafeZoneUserToken GetSaml(this XBuilder<XSafeZoneUserToken> builder, string samlToken, XServerId applicationId, string deviceId, string deviceName)
		{
			return new XSafeZoneUserToken()
			{
				SamlToken = samlToken,
				ApplicationId = applicationId,
				DeviceId = deviceId,
				DeviceName = deviceName
			};
		}

		/// <summary>
		/// Invalidate is a plain bool here, so it is always sent, and false is sent explicitly.
		/// </summary>
		public static XSafeZoneUserToken Get(this XBuilder<XSafeZoneUserToken> builder, XServerId applicationId, string deviceId, string deviceName, bool invalidate)
		{
			return new XSafeZoneUserToken()
			{
				ApplicationId = applicationId,
				DeviceId = deviceId,
				DeviceName = deviceName,
				Invalidate = invalidate
			};
		}
		/// <summary>
		/// Same as the overload above, but Invalidate is left at its default rather than set.
		/// </summary>
		public static XSafeZoneUserToken Get(this XBuilder<XSafeZoneUserToken> builder, XServerId applicationId, string deviceId, string deviceName)
		{
			return new XSafeZoneUserToken()
			{
				ApplicationId = applicationId,
				DeviceId = deviceId,
				DeviceName = deviceName
			};
		}
		/// <summary>
		/// Sets Expired to true and leaves the device fields unset, so only the application
		/// identifies the request.
		/// </summary>
		public static XSafeZoneUserToken GetExpired(this XBuilder<XSafeZoneUserToken> builder, XServerId applicationId)
		{
			return new XSafeZoneUserToken()
			{
				ApplicationId = applicationId,
				Expired = true
			};
		}

		/// <summary>
		/// Uses the three-argument Get, so the request never carries Invalidate or Expired.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneUserToken> builder, XServerId applicationId, string deviceId, string deviceName, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneUserToken>.Build, applicationId, deviceId, deviceName), to, from);
		}

		/// <summary>
		/// Only the current token is set; no application or device is sent.
		/// </summary>
		public static XSafeZoneUserToken Refresh(this XBuilder<XSafeZoneUserToken> builder, string currentToken)
		{
			return new XSafeZoneUserToken()
			{
				Token = currentToken
			};
		}

		/// <summary>
		/// A refresh is sent with GetRequest, not SetRequest.
		/// </summary>
		public static XQuery RefreshRequest(this XBuilder<XSafeZoneUserToken> builder, string currentToken, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.GetRequest(Refresh(XFragment<XSafeZoneUserToken>.Build, currentToken), to, from);
		}

		/// <summary>
		/// Mirror of Protect, with the same two fields.
		/// </summary>
		public static XSafeZoneUserUnprotect Unprotect(this XBuilder<XSafeZoneUserUnprotect> builder, XServerId safeZoneId, XAccountId userId)
		{
			return new XSafeZoneUserUnprotect()
			{
				SafeZoneId = safeZoneId,
				UserId = userId
			};
		}

		/// <summary>
		/// Wraps the unprotect payload as a set request.
		/// </summary>
		public static XQuery UnprotectRequest(this XBuilder<XSafeZoneUserUnprotect> builder, XServerId safeZoneId, XAccountId userId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Unprotect(XFragment<XSafeZoneUserUnprotect>.Build, safeZoneId, userId), to, from);
		}

		/// <summary>
		/// Verifies by an emailed token only, with no safe zone or user.
		/// </summary>
		public static XSafeZoneUserVerifyEmail Verify(this XBuilder<XSafeZoneUserVerifyEmail> builder, string emailToken)
		{
			return new XSafeZoneUserVerifyEmail
			{
				EmailToken = emailToken
			};
		}

		/// <summary>
		/// Confirming the token is sent as a set request.
		/// </summary>
		public static XQuery VerifyRequest(this XBuilder<XSafeZoneUserVerifyEmail> builder, string emailToken, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Verify(XFragment<XSafeZoneUserVerifyEmail>.Build, emailToken), to, from);
		}

		/// <summary>
		/// A different payload type from the token form above: it verifies a named user in a safe
		/// zone.
		/// </summary>
		public static XSafeZoneUserVerify Verify(this XBuilder<XSafeZoneUserVerify> builder, XServerId safeZoneId, XAccountId userId)
		{
			return new XSafeZoneUserVerify
			{
				SafeZoneId = safeZoneId,
				UserId = userId
			};
		}
		/// <summary>
		/// Wraps the user verify as a set request.
		/// </summary>
		public static XQuery VerifyRequest(this XBuilder<XSafeZoneUserVerify> builder, XServerId safeZoneId, XAccountId userId, XId to = null, XId from = null)
		{
			return XFragment<XQuery>.Build.SetRequest(Verify(XFragment<XSafeZoneUserVerify>.Build, safeZoneId, userId), to, from);
		}
	}
}
