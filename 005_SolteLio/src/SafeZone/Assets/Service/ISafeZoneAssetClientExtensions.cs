using System;
using System.Collections.Immutable;
using System.Threading.Tasks;

using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using SolteLio.SafeZone.Assets.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Assets.Service
{
    /// <summary>
    /// Thin wrappers that build protocol requests and forward them; PostSharp contract attributes
    /// validate arguments before each body runs.
    /// </summary>
    public static class ISafeZoneAssetClientExtensions
    {
        /// <summary>
        /// Default maximum number of pages enumerated by
        /// <see cref="GetHistory(ISafeZoneAssetClient, XServerId, DateTimeOffset, DateTimeOffset?, int)"/>.
        /// </summary>
        private const int DefaultAssetHistoryMaxPageCount = 100;

        /// <summary>
        /// The maximum number of pages to process by default.
        /// </summary>
        public const int DefaultAssetsMaxPageCount = 10;

        public static Task SetFieldAsync([NotNull] this ISafeZoneAssetClient client,
            [NotNull] XDataField field,
            AsyncOptions asyncOptions)
        {
            // Without a safe zone or asset id the builder targets the current account's own asset,
            // matching the other single-argument overloads.
            return client.SetFieldAsync(XSafeZoneAssetField.Build.Set(field), asyncOptions);
        }

        /// <summary>
        /// Updates the given asset's custom field(s).
        /// </summary>
        public static Task SetFieldAsync([NotNull] this ISafeZoneAssetClient client,
            [NotNull] XServerId safeZoneId,
            XAccountId assetId,
            XDataField field,
            AsyncOptions asyncOptions)
        {
            // Unlike the other targeted overloads, assetId and field carry no NotNull contract
            // here, so null values reach the builder unchecked.
            return client.SetFieldAsync(XSafeZoneAssetField.Build.Set(safeZoneId, assetId, field),
                asyncOptions);
        }

        /// <summary>
        /// Updates the current SolteLio.SafeZone.Users user's mobile phone number.
        /// </summary>
        public static Task SetMobilePhoneAsync([NotNull] this ISafeZoneAssetClient client,
            string value, AsyncOptions asyncOptions)
        {
            // Mobile phone goes through the generic custom-field path using the raw user field;
            // value is not contract-checked, so null or empty is passed to WithValue as is.
            return client.SetFieldAsync(XSafeZoneAssetField.Build.Set(
                XSafeZoneUserFields.MobilePhoneRaw.WithValue(value)),
                asyncOptions);
        }

        /// <summary>
        /// Enumerates all the status updates for events of the given asset or contact.
        /// </summary>
        /// <remarks>
        /// This call returns an enumerable sequence that eagerly loads result pages from the
        /// service, but limits the number of pages retrieved to the specified amount.
        /// </remarks>
        public static IPageable<XSafeZoneAsset> GetHistory(
            [NotNull] this ISafeZoneAssetClient client,
            [NotNull] XServerId safeZoneId,
            DateTimeOffset startTimestamp,
            DateTimeOffset? endTimestamp,
            [GreaterThan(0)] int maxPageCount = DefaultAssetHistoryMaxPageCount)
        {
            // The first page is requested only when the sequence is enumerated, and Limit stops
            // after maxPageCount pages even if the service reports more. With the default of 100,
            // a history longer than 100 pages is silently truncated, so callers needing
            // completeness must raise the limit or page manually with GetHistoryAsync.
            return client.GetHistory(XSafeZoneAssetHistory.Build.Get(safeZoneId, startTimestamp,
                endTimestamp)).Limit(maxPageCount);
        }

        /// <summary>
        /// Retrieves a batch of status updates for events of the given asset or contact.
        /// <para>
        /// If <paramref name="asyncOptions"/> is <c>null</c>, then options from the execution
        /// context or the service configuration will apply; the default (Bind) will be used if
        /// no context or configured defaults are available.
        /// </para>
        /// </summary>
        public static Task<XSafeZoneAssetHistory> GetHistoryAsync(
            [NotNull] this ISafeZoneAssetClient client,
            [NotNull] XServerId safeZoneId,
            DateTimeOffset startTimestamp,
            DateTimeOffset? endTimestamp,
            XRsmSet rsmSet,
            AsyncOptions asyncOptions)
        {
            // Single-batch counterpart of GetHistory; the caller owns paging through rsmSet, and a
            // null endTimestamp is forwarded unchanged to the request builder.
            return client.GetHistoryAsync(XSafeZoneAssetHistory.Build.Get(safeZoneId,
                startTimestamp, endTimestamp, rsmSet), asyncOptions);
        }

        /// <summary>
        /// Updates the location of the SolteLio.SafeZone.Users Asset associated with the current
        /// SolteLio.SafeZone.Assets account.
        /// <para>
        /// If <paramref name="asyncOptions"/> is <c>null</c>, then options from the execution
        /// context or the service configuration will apply; the default (Bind) will be used if
        /// no context or configured defaults are available.
        /// </para>
        /// </summary>
        public static Task SetLocationAsync([NotNull] this ISafeZoneAssetClient client,
            [SolteLio.Messaging.XValid] XGeoLocation location,
            [NotEmpty] string status,
            AsyncOptions asyncOptions)
        {
            // The location must pass XValid and the status must be non-empty; both contracts are
            // checked before the builder runs, so an invalid argument throws before any service
            // call.
            return client.SetLocationAsync(XSafeZoneAssetLocation.Build.Set(location, status),
                asyncOptions);
        }

        /// <summary>
        /// Updates the location of the SolteLio.SafeZone.Users Asset associated with the current
        /// SolteLio.SafeZone.Assets account.
        /// <para>
        /// If <paramref name="asyncOptions"/> is <c>null</c>, then options from the execution
        /// context or the service configuration will apply; the default (Bind) will be used if
        /// no context or configured defaults are available.
        /// </para>
        /// </summary>
        public static Task SetLocationAsync([NotNull] this ISafeZoneAssetClient client,
            [SolteLio.Messaging.XValid] XGeoLocation location,
            AsyncOptions asyncOptions)
        {
            // Passing null as the status means the location update carries no status text, unlike
            // the other overload, which rejects an empty status before the request is built.
            return client.SetLocationAsync(XSafeZoneAssetLocation.Build.Set(location, null),
                asyncOptions);
        }

        /// <summary>
        /// Gets aggregated region presence durations for the given assets.
        /// </summary>
        /// <remarks>
        /// Consider using a longer timeout for the client that's set to this end point,
        /// especially if <c>region_id</c> represents all SolteLio.SafeZone.Assets assets.
        /// </remarks>
        public static Task<XSafeZoneAssetRegionPresenceDurations>
            GetRegionPresenceDurationsAsync([NotNull] this ISafeZoneAssetClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] System.Collections.Generic.IEnumerable<XStringId> regionIds,
            DateTimeOffset start, DateTimeOffset end, AsyncOptions asyncOptions)
        {
            // The regionIds sequence is handed to the builder as given, so an empty sequence or
            // duplicates are not filtered here, and start and end are not checked for order before
            // the request is built.
            return client.GetRegionPresenceDurationsAsync(
                XSafeZoneAssetRegionPresenceDurations.Build.Get(safeZoneId, regionIds, start, end),
                asyncOptions);
        }

        /// <summary>
        /// Retrieves all assets from the given safe zone.
        /// </summary>
        /// <remarks>
        /// This call returns a enumerable sequence that eagerly loads result pages from the
        /// service, but limits the number of pages retrieved to the specified amount.
        /// </remarks>
        public static IPageable<XSafeZoneAsset> GetAssets([NotNull] this ISafeZoneAssetClient client,
            [NotNull] XServerId safeZoneId,
            [GreaterThan(0)] int maxPageCount = DefaultAssetsMaxPageCount)
        {
            // Passing null for both asset type and result-set parameters asks for every asset type
            // starting from the first page. Only DefaultAssetsMaxPageCount (10) pages are read by
            // default, so large safe zones come back truncated without any error.
            return client.GetAssets(XSafeZoneAssets.Build.Get(safeZoneId, null, null)).
                Limit(maxPageCount);
        }

        /// <summary>
        /// Retrieves all assets of the given type from the given safe zone.
        /// <para>
        /// Pass <c>null</c> for the asset type to retrieve all account types; this overload
        /// is then equivalent to calling
        /// <see cref="GetAssets(ISafeZoneAssetClient, XServerId, int)"/>.
        /// </para>
        /// </summary>
        /// <remarks>
        /// This call returns a enumerable sequence that eagerly loads result pages from the
        /// service, but limits the number of pages retrieved to the specified amount.
        /// </remarks>
        public static IPageable<XSafeZoneAsset> GetAssets([NotNull] this ISafeZoneAssetClient client,
            [NotNull] XServerId safeZoneId, string assetType,
            [GreaterThan(0)] int maxPageCount = DefaultAssetsMaxPageCount)
        {
            // Identical to the type-less overload when assetType is null; a non-null value narrows
            // the query on the service side, and the page limit still applies to the filtered
            // pages.
            return client.GetAssets(XSafeZoneAssets.Build.Get(safeZoneId, assetType, null)).
                Limit(maxPageCount);
        }

        /// <summary>
        /// Retrieves a batch of assets from the given safe zone.
        /// <para>
        /// Pass <c>null</c> for the asset type to retrieve all account types.
        /// </para>
        /// <para>
        /// If <paramref name="asyncOptions"/> is <c>null</c>, then options from the execution
        /// context or the service configuration will apply; the default (Bind) will be used if
        /// no context or configured defaults are available.
        /// </para>
        /// </summary>
        public static Task<XSafeZoneAssets> GetAssetsAsync([NotNull] this ISafeZoneAssetClient client,
            [NotNull] XServerId safeZoneId, string assetType, XRsmSet rsmSet, AsyncOptions asyncOptions)
        {
            // A null rsmSet requests the first batch; to continue, pass a set built from the
            // previous response's paging data. No page limit applies here, since exactly one batch
            // is fetched per call.
            return client.GetAssetsAsync(
                XSafeZoneAssets.Build.Get(safeZoneId, assetType, rsmSet),
                asyncOptions);
        }

        /// <summary>
        /// Sets the SolteLio.SafeZone.Users asset status.
        /// </summary>
        public static Task SetStatusAsync([NotNull] this ISafeZoneAssetClient client,
            [NotEmpty] string status,
            AsyncOptions asyncOptions)
        {
            return client.SetStatusAsync(XSafeZoneAssetStatus.Build.Set(status), asyncOptions);
        }

        /// <summary>
        /// Sets an asset's status.
        /// </summary>
        public static Task SetStatusAsync([NotNull] this ISafeZoneAssetClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId assetId,
            [NotEmpty] string status,
            AsyncOptions asyncOptions)
        {
            // Targets a specific asset in a safe zone; the overload without ids updates the
            // current account's own asset instead.
            return client.SetStatusAsync(XSafeZoneAssetStatus.Build.Set(safeZoneId, assetId, status),
                asyncOptions);
        }

        /// <summary>
        /// Sets the asset's type.
        /// </summary>
        public static Task SetTypeAsync([NotNull] this ISafeZoneAssetClient client,
            [NotEmpty] string type,
            AsyncOptions asyncOptions)
        {
            return client.SetTypeAsync(XSafeZoneAssetType.Build.Set(type), asyncOptions);
        }

        /// <summary>
        /// Sets an asset's type.
        /// </summary>
        public static Task SetTypeAsync([NotNull] this ISafeZoneAssetClient client,
            [NotNull] XServerId safeZoneId,
            [NotNull] XAccountId assetId,
            [NotEmpty] string type,
            AsyncOptions asyncOptions)
        {
            // Same targeting rule as SetStatusAsync: explicit ids address another asset, while the
            // shorter overload addresses the caller's own.
            return client.SetTypeAsync(XSafeZoneAssetType.Build.Set(safeZoneId, assetId, type),
                asyncOptions);
        }
    }
}
