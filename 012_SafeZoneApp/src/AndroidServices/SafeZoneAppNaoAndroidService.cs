using Android.App;
using Galraria.Nao;
using SafeZoneApp;

namespace SafeZoneApp.AndroidServices
{
    /// <summary>
    /// Android instance of the NAO android service.
    /// </summary>
    [Service]
    public class SafeZoneAppNaoAndroidService : NAOServiceManager
    {
    }
}
