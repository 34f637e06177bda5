/*
 * Exposes an IGeoLocationProvider and lets a caller replace the inner provider behind it at run
 * time.
 */
using SolteLio.Geography;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IGeoLocationProviderService : IService, IObservablePropertyChanged
    {
        IGeoLocationProvider Provider { get; }
        /// <summary>
        /// NotNull is a PostSharp contract, so passing null is rejected rather than clearing the
        /// inner provider.
        /// </summary>
        void SetInnerProvider([NotNull] IGeoLocationProvider value);
    }
}
