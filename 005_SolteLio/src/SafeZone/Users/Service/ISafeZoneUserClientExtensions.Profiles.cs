namespace SolteLio.SafeZone.Users.Service
{
    using System.Threading.Tasks;
    using SolteLio.Messaging;
    using SolteLio.Net;
    using SolteLio.SafeZone.Users.Protocol;
    using SolteLio.Threading.Tasks;
    using PostSharp.Patterns.Contracts;

    /// <summary>
    /// Extension methods for <see cref="ISafeZoneUserClient"/>.
    /// </summary>
    public static partial class ISafeZoneUserClientExtensions
    {
        /// <summary>
        /// Executes the SafeZoneUser.OptOut method with the given options by e-mail address.
        /// </summary>
        /// <param name="client">The <see cref="ISafeZoneUserClient"/>.</param>
        /// <param name="emailAddress">The opt-out email address.</param>
        /// <param name="force">The force delete flag.</param>
        /// <param name="asyncOptions">The options for the asynchronous operation.</param>
        public static Task OptOutAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] EmailAddress emailAddress,
            bool force,
            AsyncOptions asyncOptions)
        {
            // PostSharp contracts reject a null client or e-mail address before this call runs, so
            // the builder never sees a null address. The force flag is passed through unchanged.
            return client.OptOutAsync(
                XSafeZoneUserOptOut.Build.OptOut(emailAddress, force),
                asyncOptions);
        }

        /// <summary>
        /// Executes the SafeZoneUsers.OptOut method with the given options by token.
        /// </summary>
        /// <param name="client">The <see cref="ISafeZoneUserClient"/>.</param>
        /// <param name="token">The opt-out token.</param>
        /// <param name="asyncOptions">The options for the asynchronous operation.</param>
        public static Task OptOutAsync([NotNull] this ISafeZoneUserClient client, [NotEmpty] string token, AsyncOptions asyncOptions)
        {
            // The NotEmpty contract on token stops a null or empty string before the request is
            // built. No force flag is sent on this path, unlike the e-mail overload.
            return client.OptOutAsync(
                XSafeZoneUserOptOut.Build.OptOut(token),
                asyncOptions);
        }

        /// <summary>
        /// Executes the SafeZoneUsers.GetProfile method for the SafeZoneId and AccountId with the given options.
        /// </summary>
        /// <param name="client">The <see cref="ISafeZoneUserClient"/>.</param>
        /// <param name="safeZoneId">The SafeZone.Id.</param>
        /// <param name="userId">The Account.Id.</param>
        /// <param name="asyncOptions">The options for the asynchronous operation.</param>
        public static Task<XSafeZoneUserProfile> GetProfileAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            AsyncOptions asyncOptions)
        {
            // The profile is picked by the pair of SafeZone and account ids; both are null-checked
            // first, so a partial key never reaches the request builder.
            return client.GetProfileAsync(
                XSafeZoneUserProfile.Build.Get(safeZoneId, userId),
                asyncOptions);
        }

        /// <summary>
        /// Executes the SafeZoneUsers.GetProfiles method with the given options.
        /// </summary>
        /// <param name="client">The <see cref="ISafeZoneUserClient"/>.</param>
        /// <param name="asyncOptions">The options for the asynchronous operation.</param>
        public static Task<XSafeZoneUserProfiles> GetProfilesAsync(
            [NotNull] this ISafeZoneUserClient client,
            AsyncOptions asyncOptions)
        {
            // The request takes no filter arguments, so every call asks for the same profile set,
            // and only the client argument is contract-checked.
            return client.GetProfilesAsync(
                XSafeZoneUserProfiles.Build.Get(),
                asyncOptions);
        }

        /// <summary>
        /// Executes the SafeZoneUsers.Protect method for the SafeZoneId and AccountId with the given options.
        /// </summary>
        /// <param name="client">The <see cref="ISafeZoneUserClient"/>.</param>
        /// <param name="safeZoneId">The SafeZone.Id.</param>
        /// <param name="userId">The Account.Id.</param>
        /// <param name="asyncOptions">The options for the asynchronous operation.</param>
        public static Task ProtectAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            AsyncOptions asyncOptions)
        {
            // Protect takes the same SafeZone and account id pair as GetProfile and EnqueuePurge,
            // so a caller can reuse one key across these calls.
            return client.ProtectAsync(
                XSafeZoneUserProtect.Build.Protect(safeZoneId, userId),
                asyncOptions);
        }

        /// <summary>
        /// Executes the SafeZoneUsers.EnqueuePurge method for the SafeZoneId and AccountId with the given options.
        /// </summary>
        /// <param name="client">The <see cref="ISafeZoneUserClient"/>.</param>
        /// <param name="safeZoneId">The SafeZone.Id.</param>
        /// <param name="userId">The Account.Id.</param>
        /// <param name="asyncOptions">The options for the asynchronous operation.</param>
        public static Task EnqueuePurgeAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            AsyncOptions asyncOptions)
        {
            // Both trailing purge arguments are passed as null, so the request carries neither a
            // force flag nor the fourth option; the server's handling of absent values applies.
            // Passing false here would not be the same as leaving force unset.
            return client.EnqueuePurgeAsync(
                XSafeZoneUserPurge.Build.Purge(safeZoneId, userId, null, null),
                asyncOptions);
        }

        /// <summary>
        /// Executes the SafeZoneUsers.EnqueuePurge method for the SafeZoneId and AccountId with the given options, using the 'force' flag.
        /// </summary>
        /// <param name="client">The <see cref="ISafeZoneUserClient"/>.</param>
        /// <param name="safeZoneId">The SafeZone.Id.</param>
        /// <param name="userId">The Account.Id.</param>
        /// <param name="force">The 'force' flag.</param>
        /// <param name="asyncOptions">The options for the asynchronous operation.</param>
        public static Task EnqueuePurgeAsync(
            [NotNull] this ISafeZoneUserClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId userId,
            bool force,
            AsyncOptions asyncOptions)
        {
            // Unlike the overload above, the force value is always sent, so false is an explicit
            // request and not an omission; the fourth purge argument stays null in both overloads.
            return client.EnqueuePurgeAsync(
                XSafeZoneUserPurge.Build.Purge(safeZoneId, userId, force, null),
                asyncOptions);
        }
    }
}
