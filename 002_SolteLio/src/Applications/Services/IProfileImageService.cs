/*
 * Provides a generic profile photo as one read-only NImage, with no methods and no members
 * matching the CancelAsync pattern.
 */
using PostSharp.Patterns.Model;
using SolteLio.Drawing;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services {
    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IProfileImageService : IService {
        NImage GenericProfilePhoto { get; }
    }
}
