/*
 * Exposes one read-only property typed as the concrete SafeZoneSmsClient class rather than an
 * interface, unlike the neighbouring client services.
 */
using PostSharp.Patterns.Model;
using SolteLio.Management;
using SolteLio.SafeZone.Sms.Application;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ISmsClientService : IService {

        SafeZoneSmsClient Client { get; }
    }
}
