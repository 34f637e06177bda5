/*
 * Convenience overloads for sign-up and sign-in calls on a user client. Each one builds a request
 * fragment through the matching XFragment builder from a few plain arguments, then forwards it
 * with the given async options to the client overload that takes that fragment. The client's task
 * is returned as-is, so nothing here awaits, retries or catches errors.
 */
using System.Threading.Tasks;

using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Net;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.SafeZone.Users.Protocol.SignUp;
using SolteLio.Validation;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Users.Service
{
    public static partial class ISafeZoneUserClientExtensions
    {
        public static Task SendVerifyEmailAsync([NotNull] this ISafeZoneUserClient client, [NotNull] EmailAddress emailAddress, AsyncOptions asyncOptions)
        {
            return client.SendVerifyEmailAsync(XFragment<XSafeZoneUserSendVerifyEmail>.Build.SendVerify(emailAddress), asyncOptions);
        }

        /// <summary>
        /// Sign-in info is requested by email address alone, with no other builder argument.
        /// </summary>
        public static Task<XSafeZoneUserSignInInfo> GetSignInInfoAsync([NotNull] this ISafeZoneUserClient client, [NotNull] EmailAddress emailAddress, AsyncOptions asyncOptions)
        {
            return client.GetSignInInfoAsync(XFragment<XSafeZoneUserSignInInfo>.Build.Get(emailAddress), asyncOptions);
        }

        public static Task<XSafeZoneUserSignUpInfo> GetSignUpInfoAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, AsyncOptions asyncOptions)
        {
            // Of the safe-zone id and the SAML token, only the id is supplied here. The token is
            // passed as null and the requesting application id is left at its default value.
            return client.GetSignUpInfoAsync(XFragment<XSafeZoneUserSignUpInfo>.Build.Get(safeZoneId, default(string), default(XServerId)), asyncOptions);
        }

        /// <summary>
        /// Same lookup as the overload above, but it passes the caller's requesting application id
        /// through to the builder.
        /// </summary>
        public static Task<XSafeZoneUserSignUpInfo> GetSignUpInfoAsync([NotNull] this ISafeZoneUserClient client, [NotNull] XServerId safeZoneId, XServerId requestingApplicationId, AsyncOptions asyncOptions)
        {
            return client.GetSignUpInfoAsync(XFragment<XSafeZoneUserSignUpInfo>.Build.Get(safeZoneId, default(string), requestingApplicationId), asyncOptions);
        }

        public static Task<XSafeZoneUserSignUpInfo> GetSignUpInfoAsync([NotNull] this ISafeZoneUserClient client, [NotEmpty] string samlToken, AsyncOptions asyncOptions)
        {
            // This is the token-based lookup, so the safe-zone id is left at its default value and
            // the token is passed instead.
            return client.GetSignUpInfoAsync(XFragment<XSafeZoneUserSignUpInfo>.Build.Get(default(XServerId), samlToken, default(XServerId)), asyncOptions);
        }

        public static Task<XSafeZoneUserSignUpInfo> GetSignUpInfoAsync([NotNull] this ISafeZoneUserClient client, [NotEmpty] string samlToken, XServerId requestingApplicationId, AsyncOptions asyncOptions)
        {
            return client.GetSignUpInfoAsync(XFragment<XSafeZoneUserSignUpInfo>.Build.Get(default(XServerId), samlToken, requestingApplicationId), asyncOptions);
        }

        public static Task<XSafeZoneUserSignUpInfos> GetSignUpInfosAsync([NotNull] this ISafeZoneUserClient client, AsyncOptions asyncOptions)
        {
            // All four builder arguments are left unset: the domain name at its default value, and
            // the two doubles and the int as null.
            return client.GetSignUpInfosAsync(XFragment<XSafeZoneUserSignUpInfos>.Build.Get(default(DomainName), default(double?), default(double?), default(int?)), asyncOptions);
        }
    }
}
