/*
 * Provides the icon shown with low-battery notifications as one read-only NImage. No member ends
 * in Async, so the CancelAsync pattern matches nothing here.
 */
using PostSharp.Patterns.Model;
using SolteLio.Drawing;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ILowBatteryNotificationImageService : IService {
        NImage LowBatteryNotifyIcon { get; }
    }
}
