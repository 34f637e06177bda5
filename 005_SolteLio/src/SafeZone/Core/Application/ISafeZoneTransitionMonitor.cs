using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;

using PostSharp.Extensibility;

namespace SolteLio.SafeZone.Core.Application;

/// <summary>
/// Monitors safezone transitions.
/// </summary>
[HasInheritedAttribute]
public interface ISafeZoneTransitionMonitor : IObservablePropertyChanged, IFaultable, IDisposable
{
    /// <summary>
    /// Gets a snapshot of all transitions inside and outside the safe zone.
    /// </summary>
    IEnumerable<SafeZoneTransition> All
    {
        // Returns a snapshot, so later transitions do not change a sequence already taken; unlike
        // Inside and Outside, no order is promised.
        get;
    }

    /// <summary>
    /// Gets a sequence of entered safe zone transitions that orders by name.
    /// </summary>
    IObservable<IEnumerable<SafeZoneTransition>> Entered
    {
        // Each notification carries a batch of transitions, not a single one, so subscribers
        // should handle several zones entered at once.
        get;
    }

    /// <summary>
    /// Gets a sequence of exited safe zone transitions that orders by name.
    /// </summary>
    IObservable<IEnumerable<SafeZoneTransition>> Exited
    {
        get;
    }

    /// <summary>
    /// Gets a value that indicates if there was any tranistions.
    /// </summary>
    bool HadTransition
    {
        // Lets callers tell "no transitions yet" apart from "no zones inside";
        // WaitForFirstTransitionAsync awaits the moment this can change.
        get;
    }

    /// <summary>
    /// Gets a snapshot of the transitions that are inside of the safe zone that orders by name.
    /// </summary>
    IEnumerable<SafeZoneTransition> Inside
    {
        get;
    }

    /// <summary>
    /// Gets a value that indicates if it is inside the testing region.
    /// </summary>
    bool IsInsideTestRegion
    {
        get;
    }

    /// <summary>
    /// Gets the nearest safezone.
    /// </summary>
    SafeZoneTransition Nearest
    {
        get;
    }

    /// <summary>
    /// Gets the nearest inside safezone.
    /// </summary>
    SafeZoneTransition NearestInside
    {
        // Can differ from Nearest, which may be a zone that is outside.
        get;
    }

    /// <summary>
    /// Gets a snapshot of the transitions that are outside of the safe zone that orders by nearest.
    /// </summary>
    IEnumerable<SafeZoneTransition> Outside
    {
        get;
    }

    /// <summary>
    /// Returns a value that indicates if a location is inside the safe zone.
    /// </summary>
    bool IsInsideSafeZone(
        [NotNull]
            SolteLio.Geography.GeoLocation geoLocation);

    /// <summary>
    /// Waits the for first transition asynchronously that indicates if the safe zone has content.
    /// </summary>
    Task WaitForFirstTransitionAsync(AsyncOptions asyncOptions);
}
