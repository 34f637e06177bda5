/*
 * Declares the SafeZone tip client: raising tips, reading single tips, tip lists and categories,
 * and reading or setting a tip's resolution. Unlike the message, notification, SMS and stream
 * clients, it exposes ChannelState but has no SubscribeChannelState method.
 */
using SolteLio.Collections.Generic;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.SafeZone.Tips.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Tips.Service;

public interface ISafeZoneTipClient
    : IFaultable
{
    #region Properties

    XChannelState ChannelState
    {
        get;
    }
    #endregion

    #region Methods

    Task<XSafeZoneTipCategories> GetCategoriesAsync(
        [NotNull]
        XSafeZoneTipCategories
            request,
        AsyncOptions asyncOptions);

    Task<XSafeZoneTipResolution> GetResolutionAsync(
        [NotNull]
        XSafeZoneTipResolution
            request,
        AsyncOptions asyncOptions);

    Task<XSafeZoneTip> GetTipAsync(
        [NotNull]
        XSafeZoneTip
            request,
        AsyncOptions asyncOptions);

    Task<XSafeZoneTips> GetTipsAsync(
        [NotNull]
        XSafeZoneTips
            request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Pageable counterpart of GetTipsAsync; it takes no AsyncOptions.
    /// </summary>
    IPageable<XSafeZoneTip> GetTips(
        [NotNull]
        XSafeZoneTips
            request);

    /// <summary>
    /// RaiseAsync and GetTipAsync both take and return XSafeZoneTip, so the request object has the
    /// same type as the tip that comes back.
    /// </summary>
    Task<XSafeZoneTip> RaiseAsync(
        [NotNull]
        XSafeZoneTip
            request,
        AsyncOptions asyncOptions);

    Task SetResolutionAsync(
        [NotNull]
        XSafeZoneTipResolution
            request,
        AsyncOptions asyncOptions);
    #endregion
}
