/*
 * Exposes a location provider and an IsStarted flag. EnableProfile and EnableRealtime each return
 * an IDisposable handle for the caller to keep and dispose. CheckState takes and returns nothing.
 */
using System;

using SolteLio.Geography;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface ILocationService : IService, IObservablePropertyChanged
    {
        IGeoLocationProvider Provider { get; }

        Boolean IsStarted { get; }

        IDisposable EnableProfile();
        IDisposable EnableRealtime();
        void CheckState();
    }
}
