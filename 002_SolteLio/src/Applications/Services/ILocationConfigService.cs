/*
 * Holds one LocationProfile that callers can both read and replace, the only settable member of
 * this service.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ILocationConfigService : IService, IObservablePropertyChanged
    {
        LocationProfile LocationProfile { get; set; }
    }
}
