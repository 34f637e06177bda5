/*
 * Reports CurrentMotion as an observable property. Enable returns an IDisposable handle that the
 * caller keeps and later disposes.
 */
using System;
using PostSharp.Patterns.Model;
using SolteLio.Threading.Tasks;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;

namespace SolteLio.Applications.Services {

    [Model]
    [CancelAsync(Priority = AsyncPriority.High, TargetMembers = "regex:^.+Async$", TargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IMotionService : IService, IObservablePropertyChanged {

        Motion CurrentMotion { get; }

        IDisposable Enable();
    }
}
