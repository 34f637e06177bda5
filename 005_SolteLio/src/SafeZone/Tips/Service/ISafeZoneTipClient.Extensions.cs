/*
 * Wraps the request calls of a safe-zone tip client in convenience overloads. Each method takes
 * plain identifiers and values, builds the matching request object through a static Build factory,
 * and hands it to the client's own call. The two category lookups turn the reply into its
 * Categories sequence, while the other calls return the client's task as it is. The methods keep
 * no state of their own, so they can be called in any order.
 */
namespace SolteLio.SafeZone.Tips.Service
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using SolteLio.Collections.Generic;
    using SolteLio.Diagnostics;
    using SolteLio.Messaging;
    using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
    using SolteLio.Messaging.Modules.UserLocation.Protocol;
    using SolteLio.SafeZone.Tips.Protocol;
    using SolteLio.Threading.Tasks;

    public static class ISafeZoneTipClientExtensions
    {
        [TraceAsync, NotNull]
        public static Task<IEnumerable<XSafeZoneTipCategory>> GetCategoriesAsync(
            [NotNull] this ISafeZoneTipClient client,
            [NotNull] XServerId safeZoneId,
            AsyncOptions asyncOptions = null)
        {
            // A null asyncOptions becomes AsyncOptions.None before the call, and ToResult turns
            // the reply task into a task for that reply's Categories.
            return client.GetCategoriesAsync(
                    XSafeZoneTipCategories.Build.Get(safeZoneId),
                    asyncOptions ?? AsyncOptions.None)
                .ToResult(x => x.Categories);
        }

        [TraceAsync, NotNull]
        public static Task<IEnumerable<XSafeZoneTipCategory>> GetRegisteredCategoriesAsync([NotNull] this ISafeZoneTipClient client, AsyncOptions asyncOptions = null)
        {
            // This works like GetCategoriesAsync, but the request from GetRegistered takes no
            // safe-zone id, so the lookup is not built for one given zone.
            return client.GetCategoriesAsync(
                    XSafeZoneTipCategories.Build.GetRegistered(),
                    asyncOptions ?? AsyncOptions.None)
                .ToResult(x => x.Categories);
        }

        [TraceAsync, NotNull]
        public static Task<XSafeZoneTip> GetTipAsync(
            [NotNull] this ISafeZoneTipClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId raiserId,
            [NotNull] XStringId tipId,
            AsyncOptions asyncOptions)
        {
            // The tip is addressed by three parts together: the safe zone, the account that raised
            // it and the tip id. Here asyncOptions has no default and is passed on as given,
            // without the AsyncOptions.None substitution the category methods make.
            return client.GetTipAsync(
                    XSafeZoneTip.Build.Get(safeZoneId, raiserId, tipId),
                    asyncOptions);
        }

        [TraceAsync, NotNull]
        public static Task<XSafeZoneTip> RaiseAnonymousAsync(
            [NotNull] this ISafeZoneTipClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId categoryId,
            [SolteLio.Annotations.CanBeNull] XGeoLocation location,
            [NotEmpty] string summary,
            bool hasPhoto,
            AsyncOptions asyncOptions)
        {
            // This differs from RaiseAsync below only in the builder it calls; both send through
            // the client's RaiseAsync, and location may be null.
            return client.RaiseAsync(
                    XSafeZoneTip.Build.RaiseAnonymous(
                        safeZoneId,
                        categoryId,
                        location,
                        summary,
                        hasPhoto),
                    asyncOptions);
        }

        [TraceAsync, NotNull]
        public static Task<XSafeZoneTip> RaiseAsync(
            [NotNull] this ISafeZoneTipClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XStringId categoryId,
            [SolteLio.Annotations.CanBeNull] XGeoLocation location,
            [NotEmpty] string summary,
            bool hasPhoto,
            AsyncOptions asyncOptions)
        {
            return client.RaiseAsync(
                    XSafeZoneTip.Build.Raise(
                        safeZoneId,
                        categoryId,
                        location,
                        summary,
                        hasPhoto),
                    asyncOptions);
        }

        [TraceAsync, NotNull]
        public static Task SetResolutionAsync(
            [NotNull] this ISafeZoneTipClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId raiserId,
            [NotNull] XStringId tipId,
            [NotNull] string status,
            string note,
            AsyncOptions asyncOptions)
        {
            // The tip is addressed by the same three parts as in GetTipAsync, and status and note
            // go into the request unchanged.
            return client.SetResolutionAsync(
                XSafeZoneTipResolution.Build.SetResolution(
                    safeZoneId,
                    raiserId,
                    tipId,
                    status,
                    note),
                asyncOptions);
        }

        [TraceAsync, NotNull]
        public static Task<XSafeZoneTips> GetTipsByStateAsync(
            [NotNull] this ISafeZoneTipClient client,
            [NotNull] XServerId safeZoneId,
            [NotEmpty] string state,
            [NotNull] XRsmSet rsmSet,
            AsyncOptions asyncOptions)
        {
            // The third argument to All is always null here, so the request is narrowed only by
            // state and carries the paging set rsmSet.
            return client.GetTipsAsync(
                    XSafeZoneTips.Build.All(
                        safeZoneId,
                        state,
                        null,
                        rsmSet),
                    asyncOptions);
        }

        [NotNull]
        public static IPageable<XSafeZoneTip> GetAllTips(
            [NotNull] this ISafeZoneTipClient client,
            [NotNull] XServerId safeZoneId)
        {
            // Unlike the other methods this one is not awaited and returns a pageable from
            // GetTips; passing null for state, the third argument and the paging set leaves the
            // safe-zone id as the request's only value.
            return client.GetTips(
                    XSafeZoneTips.Build.All(
                        safeZoneId,
                        null,
                        null,
                        null));
        }
    }
}
