/*
 * Supplies localized text for the low-battery alert as two read-only strings: a title and a
 * message about this device. No methods are declared.
 */
using PostSharp.Patterns.Model;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ILowBatteryNotificationI18nService : IService {

        string LowBatteryAlertWarningTitle { get; }

        string LowBatteryAlertWarningThisDeviceMessage { get; }
    }
}
