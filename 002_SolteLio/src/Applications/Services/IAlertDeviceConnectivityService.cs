using SolteLio.UI;

namespace SolteLio.Applications.Services {
  /// <summary>
  /// Resolved once at start-up so that alert device connect, disconnect and low battery notices
  /// are shown; it has no members of its own.
  /// </summary>
  public interface IAlertDeviceConnectivityService : IService {
  }
}
