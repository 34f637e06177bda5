/*
 * Keeps an in-memory list of safe zones that mirrors a per-user cache, and answers feature lookups
 * against the transitions reported by a transition monitor. Refresh fetches zones from the core
 * client, merges them by Id with the current list and resets the cache. Each cache change signals
 * an event task, which reloads the cache, applies schedule overrides for the current time and
 * publishes the result as SafeZones. The load also schedules another reload just after the next
 * schedule boundary. The static helpers resolve a feature field with precedence region floor, then
 * region, then safe zone, and treat a field's default value as "not set".
 */
using SolteLio.Accelerators;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Storage;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Core.Application;
using SolteLio.SafeZone.Core.Domain;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.SafeZone.Core.Service;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using static Validate;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace SolteLio.Applications.Services
{
    [CancelAsync]
    public class SafeZoneService : Service, ISafeZoneService
    {
        #region Constructors

        /// <summary>
        /// Wires the service in order: settings, cache, sign-in/out hooks, transition monitor,
        /// property links, and finally the reload task and its cache subscription. Subscribing last
        /// ensures a cache change cannot signal a task that does not exist yet.
        /// </summary>
        [Preserve]
        public SafeZoneService(
            [NotNull] SafeZoneServiceSettings settings)
        {
            Argument.IsNotNull(settings, nameof(settings));

            _settings = settings.AsSealed();

            // The cache is taken from the user provider under the safe-zone element name, so each
            // signed-in user gets their own store; sign-out clears it.
            _cache = _settings.CacheService.UserProvider.GetOrCreate(
                XSafeZone.XName);

            // Registrations go into Disposable so the hooks are removed when the service is
            // disposed.
            Disposable.Add(
                _settings.SignInService.AddSignInTask(OnSignInAsync));

            Disposable.Add(
                _settings.SignInService.AddSignOutTask(OnSignOutAsync));

            // The monitor reads positions from the geolocation provider and gets the same user
            // cache provider that holds the safe zones.
            TransitionMonitor = new SafeZoneTransitionMonitor(
                new SafeZoneTransitionMonitorSettings(
                    _settings.GeoLocationProviderService.Provider,
                    _settings.CacheService.UserProvider));

            // RegionName, RegionNameDisplayOption and SafeZoneName are computed from
            // TransitionMonitor.Inside, so a change of Inside must raise change notifications for
            // them too.
            this.Link(TransitionMonitor, _ => nameof(_.Inside), nameof(RegionName));
            this.Link(TransitionMonitor, _ => nameof(_.Inside), nameof(RegionNameDisplayOption));
            this.Link(TransitionMonitor, _ => nameof(_.Inside), nameof(SafeZoneName));
            this.Link(TransitionMonitor, _ => nameof(_.IsInsideTestRegion), nameof(IsInsideTestRegion));

            // Each Set on this task requests another run of LoadCachedSafeZonesAsync. It is
            // signalled by cache changes and by the schedule timer below.
            _loadCachedSafeZonesTask = EventTask.StartNew(
                LoadCachedSafeZonesAsync,
                Faultable);

            Disposable.Add(_cache.CacheChanged.Subscribe(_ =>
                _loadCachedSafeZonesTask.Set()));
        }

        #endregion

        #region Disposable

        /// <summary>
        /// The using blocks dispose the monitor and the reload task before the base disposal runs.
        /// </summary>
        protected override void OnDisposing()
        {
            using (TransitionMonitor)
            using (_loadCachedSafeZonesTask)
            {
                // empty
            }

            base.OnDisposing();
        }

        #endregion

        #region Private

        /// <summary>
        /// Rebuilds SafeZones from the cache. Failures are logged and leave the previous SafeZones
        /// value in place.
        /// </summary>
        private async Task LoadCachedSafeZonesAsync([CancelAsync]AsyncOptions asyncOptions)
        {
            try
            {
                // Every cache value is cast to XSafeZone; an entry of another type throws and ends
                // up in the catch below.
                XSafeZone[] safeZoneStanzas = (await _cache.FindAllAsync(asyncOptions)).
                    Select(x => (XSafeZone)x.Value).
                    ToArray();

                // One timestamp is used for both the schedule lookup and the overrides, so both
                // steps agree on the same instant.
                var now = Time.UtcNow;

                // Earliest upcoming schedule start or end across all zones; with no zones or no
                // schedules this is expected to be null.
                DateTimeOffset? nextScheduleStartEnd = safeZoneStanzas.
                    MinOrDefault(x => x.NextScheduleStartOrEnd(now));

                // A null value compares as false here, so no timer is started when nothing is
                // scheduled.
                if (nextScheduleStartEnd > now)
                {
                    // Reloads one second after the boundary so the overrides are applied after the
                    // schedule has changed. For example, now 10:00:00 and a boundary at 10:30:00
                    // gives a delay of 30 minutes 1 second. The returned task is deliberately
                    // ignored.
                    TaskEx.Delay(
                        nextScheduleStartEnd.Value - now + TimeSpan.FromSeconds(1)).
                        ContinueWithSynchronously(_ => _loadCachedSafeZonesTask.Set()).
                        Ignore();
                }

                // Each stored zone is turned into the effective zone for now, flattened and
                // sealed, before it is published.
                XSafeZone[] safeZones = safeZoneStanzas.
                    Select(x => x.WithOverridesApplied(now).AsFlattened().AsSealed()).
                    ToArray();

                SafeZones = safeZones;
            }
            catch (Exception ex)
            {
                // Logged as critical because SafeZones stays stale until the next successful load.
                this.Tracer().With(ex).Critical("Failed to load cached SafeZones.");
            }
        }

        #endregion

        #region IService override

        /// <summary>
        /// On sign-in, Refresh is run through ExecuteAsync together with the IsRefreshing property
        /// of this service.
        /// </summary>
        private Task OnSignInAsync([CancelAsync]AsyncOptions asyncOptions)
        {
            return this.ExecuteAsync(x => x.Refresh(), _ => _.IsRefreshing, asyncOptions);
        }

        /// <summary>
        /// Sign-out removes the signed-out user's zones from the cache.
        /// </summary>
        private Task OnSignOutAsync([CancelAsync]AsyncOptions asyncOptions)
        {
            return _cache.ClearAsync(asyncOptions);
        }

        #endregion

        #region Static

        /// <summary>
        /// Example: if the region floor's field equals the default but the region's field is 5, the
        /// result is 5 and the safe zone is never read. A value explicitly set to the default
        /// counts as unset and falls through to the next level. A null transition gives
        /// field.DefaultValue. RegionFloor may be null, but Region and SafeZone are dereferenced
        /// directly.
        /// </summary>
        public static T GetRegionOrSafeZoneFeatureFieldValue<T>(
            [NotNull] XStringId featureName,
            [NotNull] XDataField<T> field,
            SafeZoneTransition transition)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));

            if (transition == null)
            {
                return field.DefaultValue;
            }

            var safeZoneRegionFloorValue = field.GetValueOrDefault(transition.RegionFloor?.Feature(featureName));

            if (!EqualityComparer<T>.Default.Equals(safeZoneRegionFloorValue, field.DefaultValue))
            {
                return safeZoneRegionFloorValue;
            }

            var regionValue = field.GetValueOrDefault(transition.Region.Feature(featureName));

            if (!EqualityComparer<T>.Default.Equals(regionValue, field.DefaultValue))
            {
                return regionValue;
            }

            return field.GetValueOrDefault(transition.SafeZone.Feature(featureName));
        }

        /// <summary>
        /// Returns the first non-default resolved value, in the order of the transitions. If none
        /// is found, FirstOrDefault yields default(T), not field.DefaultValue.
        /// </summary>
        public static T GetFirstRegionOrSafeZoneFeatureFieldValue<T>(
            [NotNull]XStringId featureName,
            [NotNull] XDataField<T> field,
            [NotNull] IEnumerable<SafeZoneTransition> transitions)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));
            Argument.IsNotNull(transitions, nameof(transitions));

            return transitions.
                Select(x => GetRegionOrSafeZoneFeatureFieldValue(featureName, field, x)).
                FirstOrDefault(x => !EqualityComparer<T>.Default.Equals(x, field.DefaultValue));
        }

        /// <summary>
        /// Lazy: the transitions are resolved only when the result is enumerated, and each
        /// enumeration repeats the work. Default-valued results are dropped.
        /// </summary>
        public static IEnumerable<T> GetAllRegionOrSafeZoneFeatureFieldValues<T>(
            [NotNull] XStringId featureName,
            [NotNull] XDataField<T> field,
            [NotNull] IEnumerable<SafeZoneTransition> transitions)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));
            Argument.IsNotNull(transitions, nameof(transitions));

            return transitions.
                Select(x => GetRegionOrSafeZoneFeatureFieldValue(featureName, field, x)).
                Where(x => !EqualityComparer<T>.Default.Equals(x, field.DefaultValue));
        }

        /// <summary>
        /// Reads only the safe zone's feature and ignores region and region floor. A null
        /// transition gives field.DefaultValue.
        /// </summary>
        public static T GetSafeZoneFeatureFieldValue<T>(
            [NotNull] XStringId featureName,
            [NotNull] XDataField<T> field,
            SafeZoneTransition transition)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));

            if (transition == null)
            {
                return field.DefaultValue;
            }

            return field.GetValueOrDefault(
                transition.SafeZone.Feature(featureName));
        }

        /// <summary>
        /// Returns the raw region feature, or null when there is no transition or the region lacks
        /// the feature.
        /// </summary>
        public static XSafeZoneFeature GetRegionFeature(
            [NotNull] XStringId featureName,
            SafeZoneTransition transition)
        {
            Argument.IsNotNull(featureName, nameof(featureName));

            if (transition == null)
            {
                return null;
            }

            var f = transition.Region.Feature(featureName);

            return f == null ? null : f;
        }

        public static XSafeZoneFeature GetSafeZoneFeature(
            [NotNull] XStringId featureName,
            SafeZoneTransition transition)
        {
            Argument.IsNotNull(featureName, nameof(featureName));

            if (transition == null)
            {
                return null;
            }

            return transition.SafeZone.Feature(featureName);
        }

        /// <summary>
        /// Takes the first transition whose region has the feature, in sequence order.
        /// </summary>
        public static XSafeZoneFeature GetRegionFeature(
            [NotNull] XStringId featureName,
            [NotNull] IEnumerable<SafeZoneTransition> transitions)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(transitions, nameof(transitions));

            return transitions.
                Select(x => GetRegionFeature(featureName, x)).
                FirstOrDefault(x => x != null);
        }

        /// <summary>
        /// Transitions are de-duplicated by safe zone Id, so each zone is checked once even if it
        /// appears in several transitions.
        /// </summary>
        public static XSafeZoneFeature GetSafeZoneFeature(
            [NotNull] XStringId featureName,
            [NotNull] IEnumerable<SafeZoneTransition> transitions)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(transitions, nameof(transitions));

            return transitions.
                Distinct(x => x.SafeZone.Id).
                Select(x => GetSafeZoneFeature(featureName, x)).
                FirstOrDefault(x => x != null);
        }

        /// <summary>
        /// Same de-duplication by safe zone Id. If no value is found, the result is default(T)
        /// rather than field.DefaultValue.
        /// </summary>
        public static T GetFirstSafeZoneFeatureFieldValue<T>(
            [NotNull]XStringId featureName,
            [NotNull] XDataField<T> field,
            [NotNull] IEnumerable<SafeZoneTransition> transitions)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));
            Argument.IsNotNull(transitions, nameof(transitions));

            return transitions.
                Distinct(x => x.SafeZone.Id).
                Select(x => GetSafeZoneFeatureFieldValue(featureName, field, x)).
                FirstOrDefault(x => !EqualityComparer<T>.Default.Equals(x, field.DefaultValue));
        }

        /// <summary>
        /// Lazy and de-duplicated by safe zone Id. Zones whose field resolves to the default are
        /// left out.
        /// </summary>
        public static IEnumerable<T> GetAllSafeZoneFeatureFieldValues<T>(
            [NotNull] XStringId featureName,
            [NotNull] XDataField<T> field,
            [NotNull] IEnumerable<SafeZoneTransition> transitions)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));
            Argument.IsNotNull(transitions, nameof(transitions));

            return transitions.
                Distinct(x => x.SafeZone.Id).
                Select(x => GetSafeZoneFeatureFieldValue(featureName, field, x)).
                Where(x => !EqualityComparer<T>.Default.Equals(x, field.DefaultValue));
        }

        #endregion

        #region ISafeZoneService

        /// <summary>
        /// If the monitor has no nearest transition, the static helper returns field.DefaultValue.
        /// </summary>
        public T GetRegionOrSafeZoneFeatureFieldValueFromNearest<T>(
            [NotNull] XStringId featureName,
            [NotNull] XDataField<T> field)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));

            return GetRegionOrSafeZoneFeatureFieldValue(featureName, field, TransitionMonitor.Nearest);
        }

        public T GetRegionOrSafeZoneFeatureFieldValueFromNearestInside<T>(
            [NotNull] XStringId featureName,
            [NotNull] XDataField<T> field)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));

            return GetRegionOrSafeZoneFeatureFieldValue(featureName, field, TransitionMonitor.NearestInside);
        }

        public T GetFirstRegionOrSafeZoneFeatureFieldValueFromAll<T>(
            [NotNull] XStringId featureName,
            [NotNull] XDataField<T> field)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));

            return GetFirstRegionOrSafeZoneFeatureFieldValue(featureName, field, TransitionMonitor.All);
        }

        public T GetFirstRegionOrSafeZoneFeatureFieldValueFromInside<T>(
            [NotNull] XStringId featureName,
            [NotNull] XDataField<T> field)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));

            return GetFirstRegionOrSafeZoneFeatureFieldValue(featureName, field, TransitionMonitor.Inside);
        }

        public T GetFirstSafeZoneFeatureFieldValueFromAll<T>(
            [NotNull] XStringId featureName,
            [NotNull] XDataField<T> field)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));

            return GetFirstSafeZoneFeatureFieldValue(featureName, field, TransitionMonitor.All);
        }

        public IEnumerable<T> GetAllRegionOrSafeZoneFeatureFieldValuesFromAll<T>(
            [NotNull] XStringId featureName,
            [NotNull] XDataField<T> field)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));

            return GetAllRegionOrSafeZoneFeatureFieldValues(featureName, field, TransitionMonitor.All);
        }

        public IEnumerable<T> GetAllRegionOrSafeZoneFeatureFieldValuesFromInside<T>(
            [NotNull] XStringId featureName,
            [NotNull] XDataField<T> field)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));

            return GetAllRegionOrSafeZoneFeatureFieldValues(featureName, field, TransitionMonitor.Inside);
        }

        public IEnumerable<T> GetAllSafeZoneFeatureFieldValuesFromAll<T>(
            [NotNull] XStringId featureName,
            [NotNull] XDataField<T> field)
        {
            Argument.IsNotNull(featureName, nameof(featureName));
            Argument.IsNotNull(field, nameof(field));

            return GetAllSafeZoneFeatureFieldValues(featureName, field, TransitionMonitor.All);
        }

        /// <summary>
        /// async void, so callers cannot await it; completion is only visible through IsRefreshing.
        /// The interlocked flag makes overlapping calls return at once instead of running in
        /// parallel.
        /// </summary>
        public async void Refresh()
        {
            if (!_refreshing.TrySet())
            {
                return;
            }

            try
            {
                var state = _settings.SignInService.State;

                // Runs only while signed in or signing in. This early return still passes through
                // the finally block, which resets the flag.
                if (state != SignInState.SignedIn && state != SignInState.SigningIn)
                {
                    return;
                }

                IsRefreshing = true;

                // Retries only when the server reports an Aborted stanza error. Any other
                // exception leaves the loop and is logged by the outer catch.
                while (true)
                {
                    try
                    {
                        // The snapshot is passed to the server call and used for merging, so both
                        // steps see the same list.
                        var currentSafeZones = SafeZones;
                        IEnumerable<XSafeZone> safeZones;

                        // The client channel is enabled only for the length of the request.
                        using (_settings.ClientChannelService.Enable())
                        {
                            safeZones =
                                await _settings.CoreClientService.CoreClient.GetRegisteredSafeZonesAsync(
                                    currentSafeZones,
                                    false,
                                    _settings.ApplicationIdService.ApplicationId,
                                    _settings.IncludeAlliances,
                                    _settings.IncludeAllianceExports,
                                    AsyncOptions.Default);
                        }

                        // Returned zones already known by Id are merged with the local copy; new
                        // ones are added as they are. Local zones missing from the response are
                        // not added, so the reset below removes them from the cache.
                        var updatedSafeZones = new List<XSafeZone>();

                        foreach (var safeZone in safeZones)
                        {
                            var currentSafeZone = currentSafeZones.
                                FirstOrDefault(x => x.Id == safeZone.Id);
                            
                            if (currentSafeZone == null)
                            {
                                updatedSafeZones.Add(safeZone);
                            }
                            else
                            {
                                updatedSafeZones.Add(SafeZoneDiff.Merge(currentSafeZone, safeZone));
                            }
                        }

                        // Replaces the whole cache content with the updated zones keyed by Id. The
                        // resulting cache change triggers the reload that publishes SafeZones.
                        await _cache.ResetAsync(
                            updatedSafeZones.
                                Select(x => new KeyValuePair<string, XElement>(x.Id, x)),
                            AsyncOptions.Default);

                        // Lets other components know the cache content has been replaced.
                        _settings.EventBrokerService.EventBroker.Raise<Events.CachedSafeZonesUpdated>();

                        this.Tracer().Verbose("Update cached SafeZones.");

                        break;
                    }
                    catch (XStanzaErrorException ex)
                    {
                        if (!ex.StanzaError.ConditionEquals(XStanzaErrors.Aborted))
                        {
                            throw;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Tracer().With(ex).Error("Failed to update cached SafeZones.");
            }
            finally
            {
                // The flag is reset only after IsRefreshing is cleared, so a new Refresh cannot
                // start while IsRefreshing is still true from this run.
                IsRefreshing = false;
                _refreshing.Reset();
            }
        }

        public bool IsInsideTestRegion => TransitionMonitor.IsInsideTestRegion;

        public bool IsRefreshing
        {
            get { return Get(ref _isRefreshing); }
            private set { Set(ref _isRefreshing, value); }
        }

        /// <summary>
        /// Picks the highest-priority region among the transitions the device is inside, skipping
        /// regions whose DisplayNameOrId is null.
        /// </summary>
        public string RegionName => TransitionMonitor.Inside.
            OrderByDescending(x => x.Region.Fields.Priority).
            Select(x => x.Region.DisplayNameOrId).
            FirstOrDefault(x => x != null);

        public string RegionNameDisplayOption => TransitionMonitor.Inside.
            OrderByDescending(x => x.Region.Fields.Priority).
            Select(x => x.Region.Fields.DisplayNameOption).
            FirstOrDefault(x => x != null);

        /// <summary>
        /// Unlike RegionName, there is no ordering here: the first non-null display name in the
        /// monitor's Inside order wins.
        /// </summary>
        public string SafeZoneName => TransitionMonitor.Inside.
            Select(x => x.SafeZone.ConfigFields.DisplayName).
            FirstOrDefault(x => x != null);

        /// <summary>
        /// Starts as an empty sequence and is replaced only by LoadCachedSafeZonesAsync.
        /// </summary>
        public IEnumerable<XSafeZone> SafeZones
        {
            get { return Get(ref _safeZones); }
            private set { Set(ref _safeZones, value); }
        }

        public ISafeZoneTransitionMonitor TransitionMonitor { get; }

        #endregion

        #region Private Fields

        private readonly IXCache _cache;
        private readonly EventTask _loadCachedSafeZonesTask;
        /// <summary>
        /// Set while a Refresh is running, so only one refresh runs at a time.
        /// </summary>
        private readonly InterlockedFlag _refreshing = new InterlockedFlag();
        private readonly SafeZoneServiceSettings _settings;

        private bool _isRefreshing;

        /// <summary>
        /// Initialised to empty so readers never see null before the first load.
        /// </summary>
        private IEnumerable<XSafeZone> _safeZones = Enumerable.Empty<XSafeZone>();

        #endregion
    }
}
