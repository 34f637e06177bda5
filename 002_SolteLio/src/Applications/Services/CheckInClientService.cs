/*
 * Exposes a safe-zone check-in client created once from the client channel service's channel.
 */
using SolteLio.SafeZone.CheckIns.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Validation;

namespace SolteLio.Applications.Services;

[CancelAsync]
public class CheckInClientServiceSettings : Settings
{
    #region Constructors and Destructor
    [Preserve]
    public CheckInClientServiceSettings([NotNull] IClientChannelService clientChannelService)
    {
        this.ClientChannelService = clientChannelService;
    }
    #endregion

    #region Properties
    public IClientChannelService ClientChannelService { get; }
    #endregion
}

[CancelAsync]
public class CheckInClientService : Service, ICheckInClientService
{
    #region Constructors and Destructor
    [Preserve]
    public CheckInClientService([NotNull] CheckInClientServiceSettings settings)
    {
        // The channel is read once, and the get-only property keeps this client for the service's
        // lifetime.
        this.CheckInClient = settings.ClientChannelService.Channel.AsSafeZoneCheckInClient();
    }
    #endregion

    #region Properties
    public ISafeZoneCheckInClient CheckInClient { get; }
    #endregion
}
