using System;
using System.Threading.Tasks;
using SolteLio.Messaging.Channels;
using SolteLio.SafeZone.Locations.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;

namespace SolteLio.SafeZone.Locations.Service;

/// <summary>
/// Encapsulates communication with safezone location service.
/// </summary>
[HasInheritedAttribute]
public interface ISafeZoneLocationProfileClient : IFaultable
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
    /// Asynchronously sets the activity during the time range for the location profile.
    /// </summary>
    Task ActivateAsync([NotNull] XSafeZoneLocationProfile request, AsyncOptions asyncOptions);

    /// <summary>
    /// Subscribes to a location profile.
    /// </summary>
    /// <param name="action">An action that is called when the location profile changes.</param>
    /// <returns>A subscription.</returns>
    IDisposable SubscribeLocationProfile(Action<XSafeZoneLocationProfile> action);

    /// <summary>
    /// Subscribes to the channel state.
    /// </summary>
    /// <param name="action">An action that is called when the channel state changes.</param>
    /// <returns>A subscription.</returns>
    IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action);
}
