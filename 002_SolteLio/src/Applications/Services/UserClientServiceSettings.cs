using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
  /// <summary>
  /// Represents the settings for <see cref="IUserClientService"/>.
  /// </summary>
  [CancelAsync]
  public class UserClientServiceSettings : SolteLio.Settings
  {
    #region Constructors

    /// <summary>
    /// Initializes an instance of the <see cref="UserClientServiceSettings"/> class.
    /// </summary>
    /// <param name="clientChannelService">An instance of <see cref="IClientChannelService"/>.</param>
    [Preserve]
    public UserClientServiceSettings(
      [NotNull] IClientChannelService clientChannelService)
    {
      // Holds the channel service that UserClientService uses to build its user client.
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
