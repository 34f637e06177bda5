/*
 * Convenience extensions on the user client that turn typed arguments into a request fragment
 * built by XFragment<T>.Build and pass it, with the caller's async options, to the client's
 * fragment-taking overload. Sign-up info lookups accept a domain, a coordinate with an optional
 * distance, or both, and any part left out is sent as null. User queries select the current user,
 * a list of account ids, or tag, status and search filters. The last overload returns a
 * page-bounded sequence instead of a single task.
 */
using global::SolteLio.Collections.Generic;
using global::SolteLio.Geography;
using global::PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Users.Service
{
    public static partial class ISafeZoneUserClientExtensions
    {
        /// <summary>
        /// Coordinate-only lookup: the domain goes in as its default value, while lat and lon are
        /// wrapped as set nullables, so the fragment always carries a location. A null distance is
        /// forwarded unchanged and leaves that filter unset.
        /// </summary>
        public static global::System.Threading.Tasks.Task<global::SolteLio.SafeZone.Users.Protocol.SignUp.XSafeZoneUserSignUpInfos> GetSignUpInfosAsync([NotNull] this global::SolteLio.SafeZone.Users.Service.ISafeZoneUserClient client, [ValidLatitude] double lat, [ValidLongitude] double lon, int? distance, global::SolteLio.Threading.Tasks.AsyncOptions asyncOptions)
        {
            return client.GetSignUpInfosAsync(global::SolteLio.Messaging.XFragment<global::SolteLio.SafeZone.Users.Protocol.SignUp.XSafeZoneUserSignUpInfos>.Build.Get(default(global::SolteLio.Net.DomainName), new global::System.Nullable<double>(lat), new global::System.Nullable<double>(lon), distance), asyncOptions);
        }

        /// <summary>
        /// Domain-only lookup: latitude, longitude and distance are all passed as null, so the
        /// fragment holds only the domain.
        /// </summary>
        public static global::System.Threading.Tasks.Task<global::SolteLio.SafeZone.Users.Protocol.SignUp.XSafeZoneUserSignUpInfos> GetSignUpInfosAsync([NotNull] this global::SolteLio.SafeZone.Users.Service.ISafeZoneUserClient client, [NotNull] global::SolteLio.Net.DomainName domainName, global::SolteLio.Threading.Tasks.AsyncOptions asyncOptions)
        {
            return client.GetSignUpInfosAsync(global::SolteLio.Messaging.XFragment<global::SolteLio.SafeZone.Users.Protocol.SignUp.XSafeZoneUserSignUpInfos>.Build.Get(domainName, default(double?), default(double?), default(int?)), asyncOptions);
        }

        /// <summary>
        /// Domain and coordinate together. For example, a domain with lat 48.85, lon 2.35 and
        /// distance null builds a fragment with the domain and both coordinates but no distance.
        /// </summary>
        public static global::System.Threading.Tasks.Task<global::SolteLio.SafeZone.Users.Protocol.SignUp.XSafeZoneUserSignUpInfos> GetSignUpInfosAsync([NotNull] this global::SolteLio.SafeZone.Users.Service.ISafeZoneUserClient client, [NotNull] global::SolteLio.Net.DomainName domainName, [ValidLatitude] double lat, [ValidLongitude] double lon, int? distance, global::SolteLio.Threading.Tasks.AsyncOptions asyncOptions)
        {
            return client.GetSignUpInfosAsync(global::SolteLio.Messaging.XFragment<global::SolteLio.SafeZone.Users.Protocol.SignUp.XSafeZoneUserSignUpInfos>.Build.Get(domainName, new global::System.Nullable<double>(lat), new global::System.Nullable<double>(lon), distance), asyncOptions);
        }

        /// <summary>
        /// Asks for the signed-in user's own record through GetCurrent, which needs no safe zone or
        /// ids. The answer still comes back as an XSafeZoneUsers collection.
        /// </summary>
        public static global::System.Threading.Tasks.Task<global::SolteLio.SafeZone.Users.Protocol.XSafeZoneUsers> GetCurrentUsersAsync([NotNull] this global::SolteLio.SafeZone.Users.Service.ISafeZoneUserClient client, global::SolteLio.Threading.Tasks.AsyncOptions asyncOptions)
        {
            return client.GetUsersAsync(global::SolteLio.Messaging.XFragment<global::SolteLio.SafeZone.Users.Protocol.XSafeZoneUsers>.Build.GetCurrent(), asyncOptions);
        }

        /// <summary>
        /// Looks up specific accounts within one safe zone. Unlike the other reference parameters,
        /// rsmSet carries no NotNull contract.
        /// </summary>
        public static global::System.Threading.Tasks.Task<global::SolteLio.SafeZone.Users.Protocol.XSafeZoneUsers> GetUsersAsync([NotNull] this global::SolteLio.SafeZone.Users.Service.ISafeZoneUserClient client, [NotNull] global::SolteLio.Messaging.XServerId safeZoneId, [NotNull] global::System.Collections.Generic.IEnumerable<global::SolteLio.Messaging.XAccountId> userIds, global::SolteLio.Messaging.Modules.ResultSetManagement.Protocol.XRsmSet rsmSet, global::SolteLio.Threading.Tasks.AsyncOptions asyncOptions)
        {
            return client.GetUsersAsync(global::SolteLio.Messaging.XFragment<global::SolteLio.SafeZone.Users.Protocol.XSafeZoneUsers>.Build.Get(safeZoneId, userIds, rsmSet), asyncOptions);
        }

        /// <summary>
        /// Filtered query: each of hasInvite, inviteFrom and inviteTo that is null leaves its
        /// invite filter unset. rsmSet passes result-set paging to the server.
        /// </summary>
        public static global::System.Threading.Tasks.Task<global::SolteLio.SafeZone.Users.Protocol.XSafeZoneUsers> GetUsersAsync([NotNull] this global::SolteLio.SafeZone.Users.Service.ISafeZoneUserClient client, [NotNull] global::SolteLio.Messaging.XServerId safeZoneId, [NotNull] global::SolteLio.Messaging.Modules.Tags.Protocol.XTags tags, [NotNull] global::System.Collections.Generic.IEnumerable<string> statuses, string search, bool? hasInvite, global::System.DateTimeOffset? inviteFrom, global::System.DateTimeOffset? inviteTo, global::SolteLio.Messaging.Modules.ResultSetManagement.Protocol.XRsmSet rsmSet, global::SolteLio.Threading.Tasks.AsyncOptions asyncOptions)
        {
            return client.GetUsersAsync(global::SolteLio.Messaging.XFragment<global::SolteLio.SafeZone.Users.Protocol.XSafeZoneUsers>.Build.Get(safeZoneId, tags, statuses, search, hasInvite, inviteFrom, inviteTo, rsmSet), asyncOptions);
        }

        /// <summary>
        /// Streaming variant of the filtered query: it returns the client's IPageable instead of a
        /// task. maxPageCount defaults to 10 and must be greater than zero under its contract.
        /// </summary>
        public static global::SolteLio.Collections.Generic.IPageable<global::SolteLio.SafeZone.Users.Protocol.XSafeZoneUser> GetUsers([NotNull] this global::SolteLio.SafeZone.Users.Service.ISafeZoneUserClient client, [NotNull] global::SolteLio.Messaging.XServerId safeZoneId, [NotNull] global::SolteLio.Messaging.Modules.Tags.Protocol.XTags tags, [NotNull] global::System.Collections.Generic.IEnumerable<string> statuses, string search, [GreaterThan(0L)] int maxPageCount = 10)
        {
            // The invite filters and rsmSet are sent as null here, and the pageable from
            // client.GetUsers is bounded by Limit(maxPageCount).
            return client.GetUsers(global::SolteLio.Messaging.XFragment<global::SolteLio.SafeZone.Users.Protocol.XSafeZoneUsers>.Build.Get(safeZoneId, tags, statuses, search, default(bool?), default(global::System.DateTimeOffset?), default(global::System.DateTimeOffset?), default(global::SolteLio.Messaging.Modules.ResultSetManagement.Protocol.XRsmSet))).Limit<global::SolteLio.SafeZone.Users.Protocol.XSafeZoneUser>(maxPageCount);
        }
    }
}
