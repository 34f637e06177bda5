/*
 * Client contract for the asset service. It reads assets, history and per-region presence
 * durations, and sets an asset's field, location, status and type. Each request is an X-object
 * passed to a task taking AsyncOptions. The asset and history queries also come as IPageable
 * sequences over the same request type. Channel health is readable through ChannelState, and
 * SubscribeChannelState hands changes to an action. IFaultable is inherited.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Channels;
using SolteLio.SafeZone.Assets.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Assets.Service
{
    [HasInheritedAttribute]
    public interface ISafeZoneAssetClient : IFaultable
    {
        XChannelState ChannelState { get; }

        IPageable<XSafeZoneAsset> GetAssets([NotNull] XSafeZoneAssets request);

        Task<XSafeZoneAssets> GetAssetsAsync([NotNull] XSafeZoneAssets request, AsyncOptions asyncOptions);

        Task<XSafeZoneAssetHistory> GetHistoryAsync([NotNull] XSafeZoneAssetHistory request, AsyncOptions asyncOptions);

        IPageable<XSafeZoneAsset> GetHistory([NotNull] XSafeZoneAssetHistory request);

        /// <summary>
        /// Presence durations come only as a task, with no pageable form.
        /// </summary>
        Task<XSafeZoneAssetRegionPresenceDurations> GetRegionPresenceDurationsAsync([NotNull] XSafeZoneAssetRegionPresenceDurations request, AsyncOptions asyncOptions);

        Task SetFieldAsync([NotNull] XSafeZoneAssetField request, AsyncOptions asyncOptions);

        Task SetLocationAsync([NotNull] XSafeZoneAssetLocation request, AsyncOptions asyncOptions);

        Task SetStatusAsync([NotNull] XSafeZoneAssetStatus request, AsyncOptions asyncOptions);

        Task SetTypeAsync([NotNull] XSafeZoneAssetType request, AsyncOptions asyncOptions);

        IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action);
    }
}
