/*
 * Exposes read-only low-battery detection settings: an on/off flag and two optional thresholds.
 * Change notification comes through the standard INotifyPropertyChanged interface.
 */
using PostSharp.Patterns.Model;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ILowBatteryDetectionFeatureService : IService, System.ComponentModel.INotifyPropertyChanged {

        bool IsLowBatteryDetectionEnabled { get; }

        /// <summary>
        /// Nullable, so an unset threshold stays distinct from a threshold of zero; the notify
        /// threshold below follows the same rule.
        /// </summary>
        int? LowBatteryDetectionAlertThreshold { get; }

        int? LowBatteryDetectionNotifyThreshold { get; }
    }
}
