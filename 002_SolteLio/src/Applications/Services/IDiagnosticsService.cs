/*
 * Gives a diagnostics source two calls. Enable returns an IDisposable handle that the caller keeps
 * and disposes, and Refresh takes and returns nothing. ILocationDiagnosticsService builds on this
 * interface.
 */
using System;

using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IDiagnosticsService : IService, IObservablePropertyChanged
    {
        IDisposable Enable();

        void Refresh();
    }
}
