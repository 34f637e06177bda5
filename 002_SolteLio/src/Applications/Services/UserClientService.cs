using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.SafeZone.Users.Service;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.UI.ComponentModel;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
  /// <summary>
  /// Represents a service used for user maintenance.
  /// </summary>
  [CancelAsync]
  public class UserClientService : Service, IUserClientService
  {
    #region Constructors

    /// <summary>
    /// Initializes an instance of the <see cref="UserClientService"/> class.
    /// </summary>
    /// <param name="settings">An instance of <see cref="UserClientServiceSettings"/>.</param>
    [Preserve]
    public UserClientService(
      [NotNull] UserClientServiceSettings settings)
    {
      // The user client is created once, from the channel present at construction, and is not
      // rebuilt if the channel changes later.
      UserClient = settings.ClientChannelService.Channel.AsSafeZoneUserClient();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the user client.
    /// </summary>
    public ISafeZoneUserClient UserClient { get; }

    #endregion
  }
}
