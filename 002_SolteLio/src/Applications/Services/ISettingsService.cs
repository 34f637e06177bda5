/*
 * Exposes one read-only ISettingsProvider through which settings are read and written; the
 * interface declares no other members.
 */
using PostSharp.Patterns.Model;
using SolteLio.Configuration;
using SolteLio.Management;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ISettingsService : IService {

        ISettingsProvider Provider { get; }
    }
}
