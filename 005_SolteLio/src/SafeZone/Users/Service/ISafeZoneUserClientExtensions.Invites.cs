/*
 * Convenience extension methods for ISafeZoneUserClient that take plain arguments instead of
 * request objects. Each method builds a request by passing the matching XFragment<T>.Build to an
 * XBuilderExtensions helper, then forwards it to the client's same-named method with the caller's
 * asyncOptions and returns that task. The four token-invalidation overloads all reach one client
 * call and differ only in which of user, application and device they leave null.
 */
using SolteLio.Messaging;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.Diagnostics;
using PostSharp.Patterns.Contracts;
using System.Threading.Tasks;
using XContracts = SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.SafeZone.Users.Service
{
	/************************************************************************************/
	/// <summary>
	/// Provides extension methods to the <see href="ISafeZoneUserClient"/> class.
	/// </summary>
	/************************************************************************************/
	public static partial class ISafeZoneUserClientExtensions
	{
        public static Task<XAccountId> GetIdAsync(
            [NotNull] this ISafeZoneUserClient client, 
            [NotNull] XServerId safeZoneId, 
            [NotEmpty] string alias, 
            AsyncOptions asyncOptions)
        {
            // The get request is built from safeZoneId and alias. ToResult then projects the
            // returned XSafeZoneUserId through x => x.Id, so callers receive only the XAccountId.
            return SolteLio.Threading.Tasks.TaskExtensions.ToResult<XAccountId, XSafeZoneUserId>(client.GetIdAsync(XBuilderExtensions.Get(XFragment<XSafeZoneUserId>.Build, safeZoneId, alias), asyncOptions), x => x.Id);
        }

        /// <summary>
        /// Unlike the other invalidation overloads, this passes null for user, application and
        /// device alike.
        /// </summary>
        public static Task InvalidateActiveTokenAsync([NotNull] this ISafeZoneUserClient client, AsyncOptions asyncOptions)
        {
            return client.InvalidateTokensAsync(XBuilderExtensions.Invalidate(XFragment<XSafeZoneUserInvalidateTokens>.Build, null, null, null), asyncOptions);
        }

        /// <summary>
        /// The only overload that fills all three targets, in the order user, application, device.
        /// </summary>
        public static Task InvalidateTokenAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XAccountId userId, [NotNull] XServerId applicationId, [NotEmpty] string deviceId, AsyncOptions asyncOptions)
        {
            return client.InvalidateTokensAsync(XBuilderExtensions.Invalidate(XFragment<XSafeZoneUserInvalidateTokens>.Build, userId, applicationId, deviceId), asyncOptions);
        }

        /// <summary>
        /// Sets only the user; application and device stay null.
        /// </summary>
        public static Task InvalidateTokensAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XAccountId userId, AsyncOptions asyncOptions)
        {
            return client.InvalidateTokensAsync(XBuilderExtensions.Invalidate(XFragment<XSafeZoneUserInvalidateTokens>.Build, userId, null, null), asyncOptions);
        }

        /// <summary>
        /// Sets only the device (third argument); user and application stay null.
        /// </summary>
        public static Task InvalidateTokensAsync([NotNull] this ISafeZoneUserClient client, [NotEmpty] string deviceId, AsyncOptions asyncOptions)
        {
            return client.InvalidateTokensAsync(XBuilderExtensions.Invalidate(XFragment<XSafeZoneUserInvalidateTokens>.Build, null, null, deviceId), asyncOptions);
        }

        public static Task InviteAsync([NotNull] this ISafeZoneUserClient client, [NotNull] EmailAddress emailAddress, AsyncOptions asyncOptions)
        {
            // The request carries only the email address.
            return client.InviteAsync(XBuilderExtensions.Invite(XFragment<XSafeZoneUserInvite>.Build, emailAddress), asyncOptions);
        }

        public static Task<XSafeZoneUserManageGroupsToken> DecodeManageGroupsTokenAsync([NotNull] this ISafeZoneUserClient client, [NotEmpty] string encodedToken, AsyncOptions asyncOptions)
        {
            
            // The request and the decoded result share the type XSafeZoneUserManageGroupsToken.
            return client.DecodeManageGroupsTokenAsync(XBuilderExtensions.Decode(XFragment<XSafeZoneUserManageGroupsToken>.Build, encodedToken), asyncOptions);
        }
        
        public static Task OptOutAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XAccountId userId, bool force, AsyncOptions asyncOptions)
        {
            // The force flag goes into the request unchanged, with the safe zone and the user.
            return client.OptOutAsync(XBuilderExtensions.OptOut(XFragment<XSafeZoneUserOptOut>.Build, safeZoneId, userId, force), asyncOptions);
        }
    } // class : ISafeZoneUserClientExtensions
} // namespace : SolteLio.SafeZone.Users.Service
