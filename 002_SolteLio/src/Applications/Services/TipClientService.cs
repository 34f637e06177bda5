using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.SafeZone.Tips.Service;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.UI.ComponentModel;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
  /// <summary>
  /// Represents a service used for retrieving a tip.
  /// </summary>
  [CancelAsync]
  public class TipClientService : Service, ITipClientService
  {
    #region Constructors

    /// <summary>
    /// Initializes an instance of the <see cref="TipClientService"/> class.
    /// </summary>
    /// <param name="settings">An instance of <see cref="TipServiceSettings"/>.</param>
    [Preserve]
    public TipClientService(
      [NotNull] TipServiceSettings settings)
    {
      // The tip client is created once, from the channel present at construction, and is not
      // rebuilt if the channel changes later.
      TipClient = settings.ClientChannelService.Channel.AsSafeZoneTipClient();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the tip client.
    /// </summary>
    public ISafeZoneTipClient TipClient { get; }

    #endregion
  }
}
