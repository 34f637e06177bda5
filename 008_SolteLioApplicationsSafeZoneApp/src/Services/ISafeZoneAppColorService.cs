using SolteLio.Drawing;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <summary>
    /// Colours of the app's own screens: the alert, action, check-in and torch buttons and the
    /// banner that names the current safe zone.
    /// </summary>
    [CancelAsync]
    public interface ISafeZoneAppColorService : IService
    {
        NColor ActionButtonTextEnabled { get; }

        NColor ActionButtonTextDisabled { get; }

        NColor CheckInButtonTextDisabled { get; }

        NColor CheckInButtonTextEnabled { get; }

        NColor EmergencyButton { get; }

        NColor FirstAidButton { get; }

        NColor HelpButton { get; }

        NColor SafeZoneNameViewAlertActivatingBackgroundColor { get; }

        NColor SafeZoneNameViewNormalBackgroundColor { get; }

        NColor SafeZoneNameViewOutsideZoneBackgroundColor { get; }

        NColor SafeZoneNameViewTestBackgroundColor { get; }

        NColor TorchButtonTextDisabled { get; }

        NColor TorchButtonTextEnabled { get; }
    }
}
