/*
 * Hands out one IGeocodingProvider through a read-only property. Unlike
 * IGeoLocationProviderService, it has no method to replace that provider.
 */
using SolteLio.Geography;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IGeocodingService : IService, IObservablePropertyChanged
    {
        IGeocodingProvider Provider { get; }
    }
}
