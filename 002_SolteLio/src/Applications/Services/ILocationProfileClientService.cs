/*
 * Exposes one ISafeZoneLocationProfileClient through a read-only property, as a service that also
 * extends IObservablePropertyChanged.
 */
using System;

using SolteLio.Reactive.ComponentModel;

using SolteLio.SafeZone.Locations.Service;
using SolteLio.Threading.Tasks;

using SolteLio.UI;
using static System.FormattableString;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ILocationProfileClientService : IService, IObservablePropertyChanged
    {
        ISafeZoneLocationProfileClient LocationProfileClient { get; }
    }
}
