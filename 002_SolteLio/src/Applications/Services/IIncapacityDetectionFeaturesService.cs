/*
 * Publishes one read-only IIncapacityDetectionServerModes object. Its IsEnabled, EnabledMethods
 * and EnabledModes values describe which incapacity detection options are switched on.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IIncapacityDetectionFeaturesService : IService, IObservablePropertyChanged
    {
        IIncapacityDetectionServerModes IncapacityDetectionServerModes { get; }
    }
}
