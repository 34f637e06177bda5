using SolteLio.Messaging;

namespace SolteLio.SafeZone.OmniGuard.Protocol
{
  /// <summary>
  /// Holds feature names for OmniGuard.
  /// </summary>
  public static class XOmniGuardInformationFeatureNames
  {
    /// <summary>
    /// The name of the information feature.
    /// </summary>
    public static readonly XStringId Name = (XStringId)"com.soltelio.omniguard.information";
  }
}
