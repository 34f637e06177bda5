using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
  /// <summary>
  /// Represents the settings for <see cref="ITipClientService"/>.
  /// </summary>
  [CancelAsync]
  public class TipServiceSettings : SolteLio.Settings
  {
    #region Constructors

    /// <summary>
    /// Initializes an instance of the <see cref="TipServiceSettings"/> class.
    /// </summary>
    /// <param name="clientChannelService">An instance of <see cref="IClientChannelService"/>.</param>
    [Preserve]
    public TipServiceSettings(
      [NotNull] IClientChannelService clientChannelService)
    {
      // Holds the channel service that TipClientService uses to build its tip client.
      ClientChannelService = clientChannelService;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the <see cref="IClientChannelService"/>.
    /// </summary>
    public IClientChannelService ClientChannelService { get; }

    #endregion
  }
}
