/*
 * Reports LastAddress as an observable GeoAddress property. Enable returns an IDisposable handle
 * that the caller keeps and later disposes.
 */
using System;
using PostSharp.Patterns.Model;
using SolteLio.Geography;
using SolteLio.Threading.Tasks;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;

namespace SolteLio.Applications.Services {

    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IReverseGeocodingService : IService, IObservablePropertyChanged {

        GeoAddress LastAddress { get; }

        IDisposable Enable();
    }
}
