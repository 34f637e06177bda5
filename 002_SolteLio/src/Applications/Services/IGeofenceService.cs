/*
 * Exposes the current XSafeZoneRegion set and a GeofenceState. Its Enable call returns an
 * IDisposable handle for the caller to keep and later dispose.
 */
using System;
using System.Collections.Generic;

using SolteLio.Reactive.ComponentModel;

using SolteLio.SafeZone.Core.Protocol;

using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public interface IGeofenceService : IService, IObservablePropertyChanged
    {
        IEnumerable<XSafeZoneRegion> Regions { get; }
        GeofenceState State { get; }
        IDisposable Enable();
    }
}
