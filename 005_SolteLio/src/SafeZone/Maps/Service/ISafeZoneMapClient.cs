using System;
using System.Threading.Tasks;

using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.SafeZone.Maps.Protocol;
using SolteLio.Threading.Tasks;

using PostSharp.Extensibility;

namespace SolteLio.SafeZone.Maps.Service;

/// <summary>
/// Encapsulates communication with safezone map service.
/// </summary>
[HasInheritedAttribute]
public interface ISafeZoneMapClient : IFaultable
{
    /// <summary>
    /// Gets a current snapshot of the channel state.
    /// </summary>
    XChannelState ChannelState
    {
        // A snapshot read once; to follow later changes use SubscribeChannelState.
        get;
    }

    /// <summary>
    /// Subscribes to the channel state.
    /// </summary>
    /// <param name="action">An action that is called when the channel state changes.</param>
    /// <returns>A subscription.</returns>
    IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action);

    /// <summary>
    /// Subscribes to the changesets.
    /// </summary>
    /// <param name="action">The action.</param>
    /// <returns>A Disposable subscription.</returns>
    IDisposable SubscribeChangesets([NotNull] Action<XSafeZoneMapChangeset> action);

    /// <summary>
    /// Streams map changes
    /// </summary>
    Task StreamAsync([XValid] XSafeZoneMapStream request, AsyncOptions asyncOptions);

    /// <summary>
    /// Gets a zone's map layers; the reply is the same layers element, filled.
    /// </summary>
    Task<XSafeZoneMapLayers> GetMapLayersAsync([NotNull] XSafeZoneMapLayers request, AsyncOptions asyncOptions);

    Task<XSafeZoneMapLayer> SetMapLayerAsync([NotNull] XSafeZoneMapLayer request, AsyncOptions asyncOptions);

    Task DeleteMapLayerAsync([NotNull] XSafeZoneDeleteMapLayer request, AsyncOptions asyncOptions);
}
