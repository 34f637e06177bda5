/*
 * Extends the diagnostics service with a push Status value and a parameterless OnPush call.
 */
using PostSharp.Patterns.Model;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IPushDiagnosticsService : IDiagnosticsService {

        PushDiagnosticsStatus Status { get; }

        void OnPush();
    }
}
