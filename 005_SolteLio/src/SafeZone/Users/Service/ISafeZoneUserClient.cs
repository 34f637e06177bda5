/*
 * Declares the asynchronous client contract for SafeZone user administration, covering accounts,
 * groups, templates, forms, EULAs, sign-up, tokens and profile photos. Nearly every operation
 * takes one protocol request object plus AsyncOptions and returns a Task. Many of them complete
 * with a value of the very type passed in, so a request and its reply share one shape. Channel
 * state can be read once through ChannelState or followed through SubscribeChannelState. Bulk
 * invite and bulk purge each come in two forms: an Enqueue variant with plain options, and a
 * variant whose options are typed with XTaskProgress.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Tasks.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.Validation;
using System.IO;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Protocol.SignUp;

namespace SolteLio.SafeZone.Users.Service
{
	/// <summary>
	/// Besides the operations below, an implementation must also satisfy IFaultable. Every request
	/// parameter carries NotNull, and mediaType in the photo uploads carries NotEmpty.
	/// </summary>
	public interface ISafeZoneUserClient : IFaultable
	{
		/// <summary>
		/// Gives a one-time read of the state. SubscribeChannelState takes a callback of the same
		/// XChannelState type for code that needs more than that.
		/// </summary>
		XChannelState ChannelState { get; }
		Task ApplyTemplateAsync([NotNull]XSafeZoneUserApplyTemplate request, AsyncOptions asyncOptions);

		Task AcceptEulaAsync([NotNull]XSafeZoneUserEulaAccept request, AsyncOptions asyncOptions);

		/// <summary>
		/// Request and result are both XSafeZoneUserManageGroupsToken. The same holds for
		/// CreateAsync, SignUpAsync and every Get method except GetUsers.
		/// </summary>
		Task<XSafeZoneUserManageGroupsToken> DecodeManageGroupsTokenAsync([NotNull]XSafeZoneUserManageGroupsToken request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserCreate> CreateAsync([NotNull]XSafeZoneUserCreate request, AsyncOptions asyncOptions);

		Task DeleteAsync([NotNull]XSafeZoneUserDelete request, AsyncOptions asyncOptions);

		Task DeleteGroupAsync([NotNull]XSafeZoneUserDeleteGroup request, AsyncOptions asyncOptions);

		Task DeleteFormAsync([NotNull]XSafeZoneUserDeleteForm request, AsyncOptions asyncOptions);

		Task DeleteTemplateAsync([NotNull]XSafeZoneUserDeleteTemplate request, AsyncOptions asyncOptions);

		Task DisableAsync([NotNull]XSafeZoneUserDisable request, AsyncOptions asyncOptions);

		Task EnableAsync([NotNull]XSafeZoneUserEnable request, AsyncOptions asyncOptions);

		/// <summary>
		/// Takes the same XSafeZoneUserInvites as the InviteAsync overload further down, but with
		/// plain AsyncOptions instead of options typed with XTaskProgress.
		/// </summary>
		Task EnqueueInviteAsync([NotNull]XSafeZoneUserInvites request, AsyncOptions asyncOptions);

		/// <summary>
		/// Pairs with PurgeAsync in the same way: both take XSafeZoneUserPurge, with plain
		/// AsyncOptions here and XTaskProgress options there.
		/// </summary>
		Task EnqueuePurgeAsync([NotNull]XSafeZoneUserPurge request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserSignUp> SignUpAsync([NotNull]XSafeZoneUserSignUp request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserSignInInfo> GetSignInInfoAsync([NotNull]XSafeZoneUserSignInInfo request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserSignInStatus> GetSignInStatusAsync([NotNull]XSafeZoneUserSignInStatus request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserSignUpInfos> GetSignUpInfosAsync([NotNull]XSafeZoneUserSignUpInfos request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserSignUpInfo> GetSignUpInfoAsync([NotNull]XSafeZoneUserSignUpInfo request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserEula> GetEulaAsync([NotNull]XSafeZoneUserEula request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserEulas> GetEulasAsync([NotNull]XSafeZoneUserEulas request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserGroup> GetGroupAsync([NotNull]XSafeZoneUserGroup request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserGroupMemberships> GetGroupMembershipsAsync([NotNull]XSafeZoneUserGroupMemberships request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserGroups> GetGroupsAsync([NotNull]XSafeZoneUserGroups request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserId> GetIdAsync([NotNull]XSafeZoneUserId request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserForm> GetFormAsync([NotNull]XSafeZoneUserForm request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserTemplate> GetTemplateAsync([NotNull]XSafeZoneUserTemplate request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserStats> GetStatsAsync([NotNull]XSafeZoneUserStats request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserToken> GetTokenAsync([NotNull]XSafeZoneUserToken request, AsyncOptions asyncOptions);

		Task<XSafeZoneUser> GetUserAsync([NotNull]XSafeZoneUser request, AsyncOptions asyncOptions);

		Task<XSafeZoneUsers> GetUsersAsync([NotNull]XSafeZoneUsers request, AsyncOptions asyncOptions);

		/// <summary>
		/// Unlike GetUsersAsync, which completes with a single XSafeZoneUsers value, this returns
		/// an IPageable of individual XSafeZoneUser items directly and takes no AsyncOptions.
		/// </summary>
		IPageable<XSafeZoneUser> GetUsers([NotNull]XSafeZoneUsers request);

		Task<XSafeZoneUserProfile> GetProfileAsync([NotNull]XSafeZoneUserProfile request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserProfiles> GetProfilesAsync([NotNull]XSafeZoneUserProfiles request, AsyncOptions asyncOptions);

		Task GrantRoleAsync([NotNull]XSafeZoneUserGrantRole request, AsyncOptions asyncOptions);

		Task GroupAddAsync([NotNull]XSafeZoneUserGroupAdd request, AsyncOptions asyncOptions);

		Task GroupMassAddAsync([NotNull]XSafeZoneUserGroupMassAdd request, AsyncOptions asyncOptions);

		Task GroupMassRemoveAsync([NotNull]XSafeZoneUserGroupMassRemove request, AsyncOptions asyncOptions);

		Task GroupRemoveAsync([NotNull]XSafeZoneUserGroupRemove request, AsyncOptions asyncOptions);

		Task<XSafeZoneUserImports> ImportAsync([NotNull]XSafeZoneUserImports request, AsyncOptions asyncOptions);

		Task InvalidateTokensAsync([NotNull]XSafeZoneUserInvalidateTokens request, AsyncOptions asyncOptions);

		/// <summary>
		/// Overloaded by request type: the plural XSafeZoneUserInvites goes with XTaskProgress
		/// options, while the single XSafeZoneUserInvite below takes plain AsyncOptions.
		/// </summary>
		Task InviteAsync([NotNull]XSafeZoneUserInvites request, AsyncOptions<XTaskProgress> asyncOptions);

		Task InviteAsync([NotNull]XSafeZoneUserInvite request, AsyncOptions asyncOptions);

		Task OptOutAsync([NotNull]XSafeZoneUserOptOut request, AsyncOptions asyncOptions);

		Task ProtectAsync([NotNull]XSafeZoneUserProtect request, AsyncOptions asyncOptions);

		Task PurgeAsync([NotNull]XSafeZoneUserPurge request, AsyncOptions<XTaskProgress> asyncOptions);

		Task RestoreAsync([NotNull]XSafeZoneUserRestore request, AsyncOptions asyncOptions);

		Task RevokeRoleAsync([NotNull]XSafeZoneUserRevokeRole request, AsyncOptions asyncOptions);

		Task SamlAssociateAsync([NotNull]XSafeZoneUserSamlAssociate request, AsyncOptions asyncOptions);

		Task SamlDissociateAsync([NotNull]XSafeZoneUserSamlDissociate request, AsyncOptions asyncOptions);

		/// <summary>
		/// Each setter takes the type its getter returns, here XSafeZoneUserEula and likewise for
		/// group, form, template and profile, so a value read by a Get method has the shape the
		/// matching Set method accepts.
		/// </summary>
		Task SetEulaAsync([NotNull]XSafeZoneUserEula request, AsyncOptions asyncOptions);

		Task SetGroupAsync([NotNull]XSafeZoneUserGroup request, AsyncOptions asyncOptions);

		Task SetFormAsync([NotNull]XSafeZoneUserForm request, AsyncOptions asyncOptions);

		Task SetTemplateAsync([NotNull]XSafeZoneUserTemplate request, AsyncOptions asyncOptions);

		Task SetProfileAsync([NotNull]XSafeZoneUserProfile request, AsyncOptions asyncOptions);

		Task ChangePasswordAsync([NotNull]XSafeZoneUserChangePassword request, AsyncOptions asyncOptions);

		Task ChangeEmailAsync([NotNull]XSafeZoneUserChangeEmail request, AsyncOptions asyncOptions);

		Task ResetPasswordAsync([NotNull]XSafeZoneUserResetPassword request, AsyncOptions asyncOptions);

		Task VerifyAsync([NotNull]XSafeZoneUserVerify request, AsyncOptions asyncOptions);

		Task VerifyEmailAsync([NotNull]XSafeZoneUserVerifyEmail request, AsyncOptions asyncOptions);

		Task SendVerifyEmailAsync([NotNull]XSafeZoneUserSendVerifyEmail request, AsyncOptions asyncOptions);

		/// <summary>
		/// Registers a callback taking XChannelState and returns an IDisposable handle for the
		/// registration.
		/// </summary>
		IDisposable SubscribeChannelState([NotNull]Action<XChannelState> action);

		Task UnprotectAsync([NotNull]XSafeZoneUserUnprotect request, AsyncOptions asyncOptions);

		/// <summary>
		/// The photo arrives as a Func&lt;Stream&gt;, so no stream exists until the implementation
		/// invokes the delegate. Progress is typed as StreamProgress.
		/// </summary>
		Task UpdateCommonUserPhotoAsync([NotNull] Func<Stream> streamFunction, [NotEmpty] string mediaType, AsyncOptions<StreamProgress> asyncOptions);

		/// <summary>
		/// Same as UpdateCommonUserPhotoAsync, but aimed at one SafeZone through the non-null
		/// safeZoneId.
		/// </summary>
		Task UpdateUserPhotoAsync([NotNull] XServerId safeZoneId, [NotNull] Func<Stream> streamFunction, [NotEmpty] string mediaType, AsyncOptions<StreamProgress> asyncOptions);
	}
}
