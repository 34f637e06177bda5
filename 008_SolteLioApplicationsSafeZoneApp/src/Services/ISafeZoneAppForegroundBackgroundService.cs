using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <summary>
    /// Opens the message server channel and realtime locations while the app is in the
    /// foreground and closes them in the background; callers only resolve it.
    /// </summary>
    public interface ISafeZoneAppForegroundBackgroundService : IService
    {
    }
}
