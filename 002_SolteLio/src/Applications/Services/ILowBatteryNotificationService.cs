/*
 * Raises a low-battery notification from a current level and a threshold, both plain ints, in one
 * synchronous void call.
 */
using PostSharp.Patterns.Model;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ILowBatteryNotificationService : IService {
        void NotifyBatteryLow(int currentLevel, int threshold);
    }
}
