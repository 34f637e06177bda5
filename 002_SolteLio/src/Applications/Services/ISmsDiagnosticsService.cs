/*
 * Extends the diagnostics service with one read-only SmsDiagnosticsStatus value named Status.
 */
using PostSharp.Patterns.Model;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ISmsDiagnosticsService : IDiagnosticsService {

        SmsDiagnosticsStatus Status { get; }
    }
}
