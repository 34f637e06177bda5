/*
 * Convenience overloads on ISafeZoneUserClient turn loose arguments into a protocol request object
 * through the matching Build factory. They pass that request, with the caller's AsyncOptions, to
 * the client method of the same name that takes the request. None of them awaits or wraps
 * anything: the returned task is the client's own, so sending, errors and completion all come from
 * the client.
 */
using System.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using SolteLio.Net;
using SolteLio.Messaging;
using SolteLio.Threading.Tasks;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.SafeZone.Users.Service
{
    public static partial class ISafeZoneUserClientExtensions
    {
        #region Constants

        public const int DefaultUsersMaxPageCount = 10;

        #endregion

        #region Methods

        public static Task ApplyTemplateAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            [NotNull] XStringId templateId,
            AsyncOptions asyncOptions)
        {
            // Passes false for all three preserve flags, so this matches the longer overload
            // called with every flag false.
            return client.ApplyTemplateAsync(
                XSafeZoneUserApplyTemplate.Build.ApplyTemplate(safeZoneId, userId, templateId, false, false, false),
                asyncOptions);
        }

        public static Task ApplyTemplateAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            [NotNull] XStringId templateId,
            bool preserveUserGroups,
            bool preserveRegionGroups,
            bool preserveRoleAccounts,
            AsyncOptions asyncOptions)
        {
            // The flags go to the builder in parameter order, so swapping arguments at a call site
            // silently changes which groups or role accounts are kept.
            return client.ApplyTemplateAsync(
                XSafeZoneUserApplyTemplate.Build.ApplyTemplate(safeZoneId, userId, templateId, preserveUserGroups, preserveRegionGroups, preserveRoleAccounts),
                asyncOptions);
        }

        public static Task ChangeEmailAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            [NotNull] EmailAddress newEmailAddress,
            AsyncOptions asyncOptions)
        {
            return client.ChangeEmailAsync(
                XSafeZoneUserChangeEmail.Build.Set(safeZoneId, userId, newEmailAddress),
                asyncOptions);
        }

        /// <summary>
        /// Identifies the user by the current address instead of an account id; both overloads
        /// reach the same client method through different Set builders.
        /// </summary>
        public static Task ChangeEmailAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] EmailAddress oldEmailAddress,
            [NotNull] EmailAddress newEmailAddress,
            AsyncOptions asyncOptions)
        {
            return client.ChangeEmailAsync(
                XSafeZoneUserChangeEmail.Build.Set(safeZoneId, oldEmailAddress, newEmailAddress),
                asyncOptions);
        }

        /// <summary>
        /// The PostSharp contract attributes reject an empty token or password before the body
        /// runs.
        /// </summary>
        public static Task ChangePasswordAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotEmpty] string emailToken,
            [NotEmpty] string newPassword,
            AsyncOptions asyncOptions)
        {            
            // Only the token and new password go into the request; no account id is sent.
            return client.ChangePasswordAsync(
                XSafeZoneUserChangePassword.Build.Set(emailToken, newPassword),
                asyncOptions);
        }

        
        public static Task ChangePasswordAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotEmpty] string newPassword,
            AsyncOptions asyncOptions)
        {            
            // Neither a token nor an account id is supplied, only the new password.
            return client.ChangePasswordAsync(
                XSafeZoneUserChangePassword.Build.Set(newPassword),
                asyncOptions);
        }

        public static Task ChangePasswordAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XAccountId userId,
            [NotEmpty] string newPassword,
            AsyncOptions asyncOptions)
        {
            return client.ChangePasswordAsync(
                XSafeZoneUserChangePassword.Build.Set(userId, newPassword),
                asyncOptions);
        }

        #endregion
    }
}
