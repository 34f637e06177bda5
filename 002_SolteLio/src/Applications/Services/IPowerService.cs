/*
 * Reports battery and power state as observable properties. Every value is nullable, so a reading
 * that is not available can be null instead of 0 or false.
 */
using PostSharp.Patterns.Model;
using SolteLio.Threading.Tasks;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IPowerService : IService, IObservablePropertyChanged {

        double? BatteryPercent { get; }

        bool? IsPluggedIn { get; }

        bool? IsPowerSavingMode { get; }

        bool? IsIdleMode { get; }
    }
}
