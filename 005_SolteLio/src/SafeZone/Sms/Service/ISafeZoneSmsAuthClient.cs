/*
 * Declares the client contract for SafeZone SMS auth, plus reading and subscribing to channel
 * state. GenerateAuthAsync returns no value, while GetAuthAsync returns an XSafeZoneSmsAuth of the
 * same type as its request.
 */
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.SafeZone.Sms.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Sms.Service;

public interface ISafeZoneSmsAuthClient
    : IFaultable
{
    #region Properties

    XChannelState ChannelState
    {
        get;
    }
    #endregion

    #region Methods

    Task<XSafeZoneSmsAuth> GetAuthAsync(
        [NotNull]
        XSafeZoneSmsAuth request,
        AsyncOptions asyncOptions);

    Task GenerateAuthAsync(
        [NotNull]
        XSafeZoneSmsAuth request,
        AsyncOptions asyncOptions);

    IDisposable SubscribeChannelState(
        [NotNull]
        Action<XChannelState>
            action);
    #endregion
}
