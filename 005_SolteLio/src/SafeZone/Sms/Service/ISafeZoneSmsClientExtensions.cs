/*
 * Convenience overloads for ISafeZoneSmsAuthClient that build the XSafeZoneSmsAuth payload
 * themselves and pass it, with the caller's AsyncOptions, to the client's own GenerateAuthAsync or
 * GetAuthAsync.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;

using PostSharp.Patterns.Contracts;

using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Sms.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Sms.Service
{
    public static class ISafeZoneSmsClientExtensions
    {
        /// <summary>
        /// Without a force argument, the generate request is sent with Force explicitly set to
        /// false rather than left null.
        /// </summary>
        public static Task GenerateAuthAsync([NotNull] this ISafeZoneSmsAuthClient authClient, AsyncOptions asyncOptions)
        {
            return authClient.GenerateAuthAsync(XSafeZoneSmsAuth.Build.Generate(false), asyncOptions);
        }

        public static Task GenerateAuthAsync([NotNull] this ISafeZoneSmsAuthClient authClient, Boolean force, AsyncOptions asyncOptions)
        {
            return authClient.GenerateAuthAsync(XSafeZoneSmsAuth.Build.Generate(force), asyncOptions);
        }

        public static Task<XSafeZoneSmsAuth> GetAuthAsync([NotNull] this ISafeZoneSmsAuthClient authClient, AsyncOptions asyncOptions)
        {
            return authClient.GetAuthAsync(XSafeZoneSmsAuth.Build.Get(), asyncOptions);
        }
    }
}
