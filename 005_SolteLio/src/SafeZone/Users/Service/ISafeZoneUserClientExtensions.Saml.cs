/*
 * Extension methods that let callers act on SafeZone users with plain values instead of request
 * objects. Each method builds a typed XFragment request through that type's Build helper and hands
 * it, with the caller's AsyncOptions, to the matching ISafeZoneUserClient method. The client's
 * task is returned as is, without awaiting or wrapping it. The PostSharp NotNull and NotEmpty
 * contracts reject bad arguments before any request is built.
 */
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Users.Service
{
    public static partial class ISafeZoneUserClientExtensions
    {
        [BeginTraceAsync]
        public static Task<XSafeZoneUser> GetUserAsync([NotNull] this ISafeZoneUserClient client, [NotNull] EmailAddress emailAddress, AsyncOptions asyncOptions)
        {
            // The server id is left at default(XServerId), so the lookup uses only the Unicode
            // form of the email address.
            return client.GetUserAsync(XFragment<XSafeZoneUser>.Build.Get(default(XServerId), emailAddress.Unicode), asyncOptions);
        }

        [BeginTraceAsync]
        public static Task ResetPasswordAsync([NotNull] this ISafeZoneUserClient client, [NotNull] EmailAddress emailAddress, AsyncOptions asyncOptions)
        {
            // Unlike GetUserAsync, this passes the whole EmailAddress value to the builder rather
            // than its Unicode string.
            return client.ResetPasswordAsync(XFragment<XSafeZoneUserResetPassword>.Build.Reset(emailAddress), asyncOptions);
        }

        [BeginTraceAsync]
        public static Task RestoreAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XAccountId userId, AsyncOptions asyncOptions)
        {
            return client.RestoreAsync(XFragment<XSafeZoneUserRestore>.Build.Restore(safeZoneId, userId), asyncOptions);
        }

        [BeginTraceAsync]
        public static Task RevokeRoleAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XAccountId userId, [NotEmpty] string role, AsyncOptions asyncOptions)
        {
            // NotEmpty on role makes a null or empty role fail the contract before the request is
            // built.
            return client.RevokeRoleAsync(XFragment<XSafeZoneUserRevokeRole>.Build.Revoke(safeZoneId, userId, role), asyncOptions);
        }

        [BeginTraceAsync]
        public static Task SamlAssociateAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XAccountId userId, [NotEmpty] string samlToken, AsyncOptions asyncOptions)
        {
            // This overload links the user through a SAML token; the next one links through a
            // provider id and provider user id pair, and both reach the same client method.
            return client.SamlAssociateAsync(XFragment<XSafeZoneUserSamlAssociate>.Build.Associate(safeZoneId, userId, samlToken), asyncOptions);
        }

        [BeginTraceAsync]
        public static Task SamlAssociateAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XAccountId userId, [NotEmpty] string providerId, [NotEmpty] string providerUserId, AsyncOptions asyncOptions)
        {
            return client.SamlAssociateAsync(XFragment<XSafeZoneUserSamlAssociate>.Build.Associate(safeZoneId, userId, providerId, providerUserId), asyncOptions);
        }

        [BeginTraceAsync]
        public static Task SamlDissociateAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, [NotNull] XAccountId userId, [NotEmpty] string providerId, [NotEmpty] string providerUserId, AsyncOptions asyncOptions)
        {
            // Dissociation accepts only the provider id and provider user id pair; there is no
            // token form.
            return client.SamlDissociateAsync(XFragment<XSafeZoneUserSamlDissociate>.Build.Dissociate(safeZoneId, userId, providerId, providerUserId), asyncOptions);
        }
    }
}
