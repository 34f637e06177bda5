using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <summary>
    /// Preloads the phone-number and locale metadata when it is created; callers only resolve it.
    /// </summary>
    public interface ISafeZoneAppMetadataService : IService
    {
    }
}
