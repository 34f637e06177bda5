/*
 * Declares the SafeZone stream client. StreamAsync takes a request marked [XValid] and returns no
 * data. XSafeZoneStreamChangeset values reach callers only through actions registered with
 * SubscribeChangesets, which returns an IDisposable handle.
 */
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.SafeZone.Streams.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Streams.Service;

public interface ISafeZoneStreamClient : IFaultable
{
    #region Properties

    XChannelState ChannelState
    {
        get;
    }
    #endregion

    #region Methods

    Task StreamAsync(
        [XValid]
        XSafeZoneStream
            request,
        AsyncOptions asyncOptions);

    IDisposable SubscribeChannelState(
        [NotNull]
        Action<XChannelState>
            action);

    IDisposable SubscribeChangesets(
        [NotNull]
        Action<XSafeZoneStreamChangeset>
            action);
    #endregion
}
