using System.Collections.Generic;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Modules.UserRegistration.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.UserRegistration.Service {
    /// <summary>
    /// Extension methods for <see cref="IRegistrationClient"/>.
    /// </summary>
    public static class IRegistrationClientExtensions {
        /// <summary>
        /// Default maximum page count ensures an upper bound on the request that could be returned by <see cref="GetDomainAliases(IRegistrationClient, XAccountId, int)"/> or <see cref="GetDomainAliases(IRegistrationClient, IEnumerable{XRegistrationAlias}, int)"/>.
        /// </summary>
        const int DefaultAliasesMaxPageCount = 100;

        /// <summary>
        /// Gets the user's domain registrations via <see cref="IRegistrationClient.GetAliases(XRegistrationAliases)"/>, bounded by <see cref="DefaultAliasesMaxPageCount"/>.
        /// </summary>
        /// <param name="client">The extended <see cref="IRegistrationClient"/>.</param>
        /// <param name="userId">The user id to get registration for.</param>
        /// <param name="maxPageCount">The maximum number of pages to iterate through.</param>
        /// <returns>The user's domain registrations (aliases).</returns>
        public static IPageable<XRegistrationAlias> GetDomainAliases([NotNull] this IRegistrationClient client, [NotNull] XAccountId userId, [GreaterThan(0)] int maxPageCount = DefaultAliasesMaxPageCount) {
            // The request starts with no RSM set, so paging begins at the first page. Limit caps
            // how many pages are walked: with the default of 100, iteration stops after the
            // hundredth page even if more remain.
            return client.GetAliases(XRegistrationAliases.Build.GetDomain(userId, null)).Limit(maxPageCount);
        }
        /// <summary>
        /// Gets the user's domain registrations via <see cref="IRegistrationClient.GetAliases(XRegistrationAliases)"/>, bounded by <see cref="DefaultAliasesMaxPageCount"/>.
        /// </summary>
        /// <param name="client">The extended <see cref="IRegistrationClient"/>.</param>
        /// <param name="aliases">The set of alias to retrieve.</param>
        /// <param name="maxPageCount">The maximum number of pages to iterate through.</param>
        /// <returns>The user's domain registrations (aliases).</returns>
        public static IPageable<XRegistrationAlias> GetDomainAliases([NotNull] this IRegistrationClient client, [NotEmpty] IEnumerable<XRegistrationAlias> aliases, [GreaterThan(0)] int maxPageCount = DefaultAliasesMaxPageCount) {
            // Same as the user-id overload, but the request is scoped by the given aliases instead
            // of a user. NotEmpty rejects an empty sequence, which the Aliases property would
            // otherwise read as no filter, that is, all aliases.
            return client.GetAliases(XRegistrationAliases.Build.GetDomain(aliases, null)).Limit(maxPageCount);
        }
    }
}
