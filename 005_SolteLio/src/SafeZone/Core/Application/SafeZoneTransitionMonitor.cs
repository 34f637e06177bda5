/*
 * Tracks which safe-zone regions the current location lies inside, and publishes entries into and
 * exits from them. Location updates pass through a filter into a single pending slot. A background
 * event task then takes that slot, recomputes every region's distance and rebuilds the all, inside
 * and outside lists under one lock. Safe zones are reloaded from a cache when the cache changes or
 * a zone schedule boundary passes, and each reload reruns the check with the latest known
 * location. Property-change notifications and the entered and exited streams are raised after the
 * lock is released, and a reset event marks that the first check has finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Linq;
using SolteLio.Messaging.Storage;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Core.Application
{
    public class SafeZoneTransitionMonitor : FaultableObservablePropertyObject, ISafeZoneTransitionMonitor
    {
        /// <summary>
        /// Overload for callers that need only the yes/no answer, such as the exit test and the
        /// whole-zone test.
        /// </summary>
        private static bool IsInside(GeoLocation geoLocation, XSafeZone safeZone, XSafeZoneRegion region) => IsInside(geoLocation, safeZone, region, out var _);
        
        /// <summary>
        /// Returns true when the location counts as inside the region, and sets distance to the key
        /// used for ranking. Disabled regions, a null location and non-polygon regions give false
        /// with double.MaxValue, as do the caught polygon exceptions, which places them after every
        /// measured region.
        /// </summary>
        private static bool IsInside(GeoLocation geoLocation, XSafeZone safeZone, XSafeZoneRegion region, out double distance)
        {
            if (region.Fields.IsDisabled.GetValueOrDefault())
            {
                distance = double.MaxValue;
                return false;
            }

            if (geoLocation is not null)
            {
                // The region's own cap wins, then the zone's, then DefaultMaxAccuracy.
                var safeZoneMaxAccuracy = safeZone.ConfigFields.MaxAccuracy ?? DefaultMaxAccuracy;
                var maxAccuracy = region.Fields.MaxAccuracy ?? safeZoneMaxAccuracy;
                if (region.IsPolygon)
                {
                    try
                    {
                        var polygon = region.Polygon.ToPolygon();
                        var coordinates2D = geoLocation.ToCoordinates2D();
                        // The cheap bounds distance is tried first. Only when the point lies
                        // within the bounds, or within the accuracy tolerance of them, is the
                        // exact polygon distance computed. Zero from the
                        // polygon means the point is on or within the boundary.
                        distance = polygon.Bounds.DistanceTo(coordinates2D);
                        if (distance == 0)
                        {
                            distance = polygon.DistanceTo(coordinates2D);
                            if (distance == 0)
                            {
                                return true;
                            }
                        }

                        // Strict regions require the point to be on or within the polygon, so a
                        // nonzero distance returns false with that distance kept for sorting.
                        if (!region.Fields.IsStrict.GetValueOrDefault())
                        {
                            //
                            // Test for two cases:
                            //
                            // 1. The measurement is on or within the boundaries.
                            // 2. The measurement is close to the boundaries but not quite inside.
                            //    This could happen even on a clear night.
                            //
                            var effectiveAccuracy = Compare.Min(geoLocation.HorizontalAccuracy ?? default, maxAccuracy);
                            // Example: bounds distance 0, polygon distance 12, horizontal accuracy
                            // 30 and cap 1000 give an effective accuracy of 30, so the point is
                            // inside with distance 12. With bounds distance 40 the polygon is
                            // never measured and 40 is returned. A missing horizontal accuracy
                            // becomes 0, which turns this tolerance off.
                            if (effectiveAccuracy > 0 && distance <= effectiveAccuracy)
                            {
                                distance = polygon.DistanceTo(coordinates2D);
                                if (distance <= effectiveAccuracy)
                                {
                                    return true;
                                }
                            }
                        }

                        // An outside result keeps whichever distance was computed last: the bounds
                        // distance when the point is beyond tolerance of the bounds, otherwise the
                        // exact polygon distance.
                        return false;
                    }
                    catch (ArgumentException)
                    {
                        // Fall through
                    }
                    catch (FormatException)
                    {
                        // Fall through
                    }
                    catch (InvalidOperationException)
                    {
                        // Fall through
                    }
                }
            }

            // Reached for a null location, a non-polygon region or a caught exception from the
            // polygon conversion or the distance calls.
            distance = double.MaxValue;
            return false;
        }

        /// <summary>
        /// A zone contains the location when any of its regions does, and the scan stops at the
        /// first match.
        /// </summary>
        private static bool IsInside(GeoLocation geoLocation, XSafeZone safeZone)
        {
            foreach (var region in safeZone.Regions)
            {
                if (IsInside(geoLocation, safeZone, region))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Used to test whether a previously entered transition still holds for a new location.
        /// </summary>
        private static bool IsInside(GeoLocation geoLocation, SafeZoneTransition transition) => IsInside(geoLocation, transition.SafeZone, transition.Region);

        /// <summary>
        /// Every list starts as an empty array, so readers and the first check never see null
        /// before the first load. Both event tasks exist before the cache and location
        /// subscriptions, because the handlers of those subscriptions call Set on them. The
        /// subscriptions go into Disposable so that they end with this object.
        /// </summary>
        public SafeZoneTransitionMonitor([NotNull] SafeZoneTransitionMonitorSettings settings)
        {
            _syncRoot = new object();
            _all = Array.Empty<SafeZoneTransition>();
            _inside = Array.Empty<SafeZoneTransition>();
            _outside = Array.Empty<SafeZoneTransition>();
            _safeZones = Array.Empty<XSafeZone>();

            _settings = settings.AsSealed();

            // The cache is looked up under the safe-zone type's name, and LoadCachedSafeZonesAsync
            // casts each of its entries to XSafeZone.
            _cache = settings.CacheProvider.GetOrCreate(XSafeZone.XName);
            _locationFilter = _settings.GeoLocationFilter.AsSticky();

            _checkForTransitionTask = EventTask.StartNew(CheckForTransition, Faultable);
            _loadCachedSafeZonesTask = EventTask.StartNew(LoadCachedSafeZonesAsync, Faultable);

            Disposable.Add(_cache.CacheChanged.Subscribe(OnCacheChanged));
            Disposable.Add(settings.GeoLocationProvider.LocationChanged.Subscribe(OnGeoLocationProviderLocationChanged));
        }

        protected override void OnDisposing()
        {
            // The nested using statements dispose the two event tasks first, then the reset event
            // and the two subjects. The body is empty because disposal is their only purpose.
            using (_entered)
            using (_exited)
            using (_firstTransitionEvent)
            using (_checkForTransitionTask)
            using (_loadCachedSafeZonesTask)
            {
            }

            base.OnDisposing();
        }

        public IEnumerable<SafeZoneTransition> All => _all;
        public IObservable<IEnumerable<SafeZoneTransition>> Entered => _entered.Subscriber;
        public IObservable<IEnumerable<SafeZoneTransition>> Exited => _exited.Subscriber;
        public bool HadTransition => _firstTransitionEvent.IsSet;
        public IEnumerable<SafeZoneTransition> Inside => _inside;
        public bool IsInsideTestRegion { get; private set; }
        /// <summary>
        /// Nearest and NearestInside take the first element of arrays built from lists of items
        /// that CompareTo ranks by distance.
        /// </summary>
        public SafeZoneTransition Nearest => _all.FirstOrDefault();
        public SafeZoneTransition NearestInside => _inside.FirstOrDefault();
        public IEnumerable<SafeZoneTransition> Outside => _outside;

        /// <summary>
        /// Recomputes every region against the location. Exits are the previously inside
        /// transitions that no longer contain this location. Entries are inside transitions missing
        /// from the old inside array; Except finds them, so they rely on SafeZoneTransition
        /// equality.
        /// </summary>
        private void CheckForTransition(GeoLocation geoLocation)
        {
            var oldInside = default(SafeZoneTransition[]);
            var newInside = default(SafeZoneTransition[]);

            bool oldIsInsideTestRegion;
            bool newIsInsideTestRegion;

            bool allSame;
            bool insideSame;
            bool insideFirstSame;
            bool outsideSame;
            bool nearestFirstSame;
            lock (_syncRoot.CheckLock())
            {
                // Computed before _inside is replaced, so it holds the regions the location has
                // just left.
                oldInside = _inside.Where(x => !IsInside(geoLocation, x)).ToArray();

                var anyInsideTest = false;

                var all = new SortedList<SafeZoneTransitionItem>();
                var inside = new SortedList<SafeZoneTransitionItem>();
                var outside = new SortedList<SafeZoneTransitionItem>();

                // Each zone and region yields one item, which appears in all and in exactly one of
                // inside or outside.
                foreach (var safeZone in _safeZones)
                {
                    foreach (var region in safeZone.Regions)
                    {
                        var isInside = IsInside(geoLocation, safeZone, region, out var distance);

                        var transition = new SafeZoneTransitionItem(distance, new SafeZoneTransition(safeZone, region, geoLocation?.Level));
                        all.Add(transition);
                        if (isInside)
                        {
                            // A test region counts only when the point is on or within its polygon
                            // (distance 0), not when it is inside only by accuracy tolerance.
                            if (DoubleExtensions.TolerantEquals(distance, default, double.Epsilon))
                            {
                                anyInsideTest = anyInsideTest || region.Fields.IsTest.GetValueOrDefault();
                            }

                            inside.Add(transition);
                        }
                        else
                        {
                            outside.Add(transition);
                        }
                    }
                }

                oldIsInsideTestRegion = IsInsideTestRegion;
                newIsInsideTestRegion = anyInsideTest;
                IsInsideTestRegion = anyInsideTest;

                // Each flag is true when the new snapshot differs from the old one, in sequence or
                // in first element. The arrays are swapped while the lock is still held, so the
                // three lists change together.
                insideSame = !_inside.SequenceEqual(inside.Select(x => x.Transition));
                insideFirstSame = _inside.FirstOrDefault() != inside.Select(x => x.Transition).FirstOrDefault();
                newInside = inside.Select(x => x.Transition).Except(_inside).ToArray();
                _inside = inside.Select(x => x.Transition).ToArray();
                outsideSame = !_outside.SequenceEqual(outside.Select(x => x.Transition));
                _outside = outside.Select(x => x.Transition).ToArray();
                nearestFirstSame = _all.FirstOrDefault() != all.Select(x => x.Transition).FirstOrDefault();
                allSame = !_all.SequenceEqual(all.Select(x => x.Transition));
                _all = all.Select(x => x.Transition).ToArray();
            }

            // Notifications and events run after the lock is released, so handlers run without it
            // held.
            if (allSame)
            {
                OnPropertyChanged(nameof(All));
            }

            if (insideSame)
            {
                OnPropertyChanged(nameof(Inside));
            }

            if (outsideSame)
            {
                OnPropertyChanged(nameof(Outside));
            }

            if (insideFirstSame)
            {
                OnPropertyChanged(nameof(NearestInside));
            }

            if (nearestFirstSame)
            {
                OnPropertyChanged(nameof(Nearest));
            }

            if (oldIsInsideTestRegion != newIsInsideTestRegion)
            {
                OnPropertyChanged(nameof(IsInsideTestRegion));
            }

            // Exited is published before Entered, so a move between regions reports the exit
            // first.
            if (!oldInside.IsEmpty())
            {
                _exited.OnNext(oldInside);
            }

            if (!newInside.IsEmpty())
            {
                _entered.OnNext(newInside);
            }

            // Set after every completed check, even one with no change, which releases
            // WaitForFirstTransitionAsync.
            _firstTransitionEvent.Set();
        }

        /// <summary>
        /// Run by the check event task. Under the lock it claims the pending location, records it
        /// as the last checked one and clears the slot, so a location that arrives during the check
        /// becomes the next pending one.
        /// </summary>
        private void CheckForTransition()
        {
            var geoLocation = default(GeoLocation);
            lock (_syncRoot.CheckLock())
            {
                if (_pendingLocation is not null)
                {
                    geoLocation = _pendingLocation;
                    _lastTransitionCheckLocation = geoLocation;
                    _pendingLocation = default;
                }
            }

            // Null means an earlier run already consumed the slot, so nothing is checked.
            if (geoLocation is not null)
            {
                CheckForTransition(geoLocation);
            }
        }

        /// <summary>
        /// Reads the current zone array without taking the lock and tests the regions directly,
        /// apart from the cached transition lists.
        /// </summary>
        public bool IsInsideSafeZone([NotNull] GeoLocation geoLocation)
        {
            return _safeZones.Any(x => IsInside(geoLocation, x));
        }

        /// <summary>
        /// Runs on the load event task, which starts with the object and is set again on cache
        /// changes and at schedule boundaries. Any exception is traced as critical and swallowed,
        /// and the previous zones stay in place.
        /// </summary>
        private async Task LoadCachedSafeZonesAsync(AsyncOptions asyncOptions)
        {
            try
            {
                var data = await _cache.FindAllAsync(asyncOptions);
                var safeZones = data.Select(x => (XSafeZone)x.Value).ToArray();

                var now = Time.UtcNow;
                var geoLocation = _settings.GeoLocationProvider.Current;

                // When no zone has a next start or end, minStartOrEnd is null, the comparison is
                // false and no timed reload is scheduled. Example: a boundary 10 minutes away
                // schedules a reload after 10 minutes and 1 second, just past the boundary.
                var minStartOrEnd = safeZones.MinOrDefault(x => x.NextScheduleStartOrEnd(now));
                if (minStartOrEnd > now)
                {
                    TaskEx.Delay(minStartOrEnd.Value - now + TimeSpan.FromSeconds(1)).ContinueWithSynchronously(_ => _loadCachedSafeZonesTask.Set()).Ignore();
                }

                // Overrides are applied for the same instant used for the schedule, and the zones
                // are then flattened and sealed before being stored.
                safeZones = safeZones.Select(x => x.WithOverridesApplied(now).AsFlattened().AsSealed()).ToArray();

                lock (_syncRoot.CheckLock())
                {
                    _safeZones = safeZones;
                    // Without a current provider location the last checked one is reused. If both
                    // are null, every region is reported outside with double.MaxValue and all
                    // previously inside regions are exited.
                    geoLocation ??= _lastTransitionCheckLocation;
                }

                CheckForTransition(geoLocation);
            }
            catch (Exception x)
            {
                Tracer.For(this).With(x).Critical("Failed to load cached SafeZones.");
            }
        }

        /// <summary>
        /// Any cache change triggers a full reload, and the change itself is ignored.
        /// </summary>
        private void OnCacheChanged(XCacheChange _) => _loadCachedSafeZonesTask.Set();

        /// <summary>
        /// Keeps at most one pending location. While one waits, the filter compares it with the
        /// newer location and replaces it only if the filter accepts. Otherwise the newer location
        /// is compared with the last checked one. The check task is signalled whenever a location
        /// is pending, even if this update was rejected.
        /// </summary>
        private void OnGeoLocationProviderLocationChanged(GeoLocation location)
        {
            var isPending = default(bool);

            lock (_syncRoot.CheckLock())
            {
                if (_pendingLocation is not null)
                {
                    if (_locationFilter.WithTracing("Transition: Pending -> New").Accept(_pendingLocation, location))
                    {
                        _pendingLocation = location;
                    }
                }
                else if (_locationFilter.WithTracing("Transition: Last -> New").Accept(_lastTransitionCheckLocation, location))
                {
                    _pendingLocation = location;
                }

                isPending = _pendingLocation is not null;
            }

            if (isPending)
            {
                _checkForTransitionTask.Set();
            }
        }

        public Task WaitForFirstTransitionAsync(AsyncOptions asyncOptions)
        {
            // Completes once the first check has finished.
            return _firstTransitionEvent.WaitAsync(asyncOptions);
        }

        /// <summary>
        /// Fallback accuracy cap when neither the region nor the zone sets MaxAccuracy.
        /// </summary>
        private const int DefaultMaxAccuracy = 1000;
        
        private readonly IXCache _cache;
        private readonly EventTask _checkForTransitionTask;
        private readonly WeakSubject<IEnumerable<SafeZoneTransition>> _entered = new();
        private readonly WeakSubject<IEnumerable<SafeZoneTransition>> _exited = new();
        private readonly AsyncManualResetEvent _firstTransitionEvent = new();
        private readonly EventTask _loadCachedSafeZonesTask;
        private readonly IGeoLocationFilter _locationFilter;
        private readonly SafeZoneTransitionMonitorSettings _settings;
        /// <summary>
        /// Guards the pending and last locations, the zone array and the three transition arrays,
        /// which are replaced whole rather than changed in place.
        /// </summary>
        private readonly object _syncRoot;

        private SafeZoneTransition[] _all;
        private SafeZoneTransition[] _inside;
        /// <summary>
        /// The location the filter compares new locations against when none is pending.
        /// </summary>
        private GeoLocation _lastTransitionCheckLocation;
        private SafeZoneTransition[] _outside;
        private GeoLocation _pendingLocation;
        private XSafeZone[] _safeZones;

        /// <summary>
        /// Pairs a transition with its distance for ranking. CompareTo orders by distance first and
        /// breaks ties with SafeZoneTransition's default comparer; a null other ranks before any
        /// item.
        /// </summary>
        private class SafeZoneTransitionItem : IComparable<SafeZoneTransitionItem>
        {
            public SafeZoneTransitionItem(double distance, SafeZoneTransition transition)
            {
                Distance = distance;
                Transition = transition;
            }

            private double Distance { get; }
            public SafeZoneTransition Transition { get; }

            public int CompareTo(SafeZoneTransitionItem? other)
            {
                if (other is null)
                {
                    return 1;
                }

                // Reference equality returns 0 without comparing fields.
                if (this == other)
                {
                    return 0;
                }

                var compare = Comparer<double>.Default.Compare(Distance, other.Distance);
                if (compare != 0)
                {
                    return compare;
                }

                compare = Comparer<SafeZoneTransition>.Default.Compare(Transition, other.Transition);
                return compare;
            }
        }
    }
}
