/*
 * Keeps in-memory collections of safezone alerts, assets, check-ins, tips and room summaries in
 * step with pubsub events, and republishes changes through per-kind added, updated, removed and
 * synchronized observables. A PubsubSynchronizer delivers messages to OnPubsubEventReceived, which
 * routes them by node namespace to per-kind item, retract and synchronize handlers. Those handlers
 * change the dictionaries at once under _syncRoot, but defer the live-object change and the
 * notification into _actionQueue; DequeueActions drains that queue after each _actionEventTask.Set
 * call. The suspended flags rebuild the synchronizer policy. The alert operations wrap AlertClient
 * calls with pending-state updates that go through the same queue.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Extensions.Protocol;
using SolteLio.Messaging.Modules.PublishSubscribe.Application;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events;
using SolteLio.Messaging.Servers.PubSub;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Storage;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.Reactive.Subscribing;
using SolteLio.SafeZone.Alerts.Protocol;
using SolteLio.SafeZone.Alerts.Service;
using SolteLio.SafeZone.Assets.Protocol;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.SafeZone.Tips.Protocol;
using SolteLio.SafeZone.Tips.Service;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Common.Screens.Live
{
    /// <summary>
    ///     Provides the data model for live safezone views.
    /// </summary>
    [CancelAsync]
    public class LiveModel : FaultableObservablePropertyObject
    {
        /// <summary>
        /// Year-month-day, then 24-hour time to the millisecond, then the UTC offset. The quoted
        /// separators stay literal whatever the culture, and Format pairs this pattern with the
        /// invariant culture, so traced timestamps read the same regardless of the current culture.
        /// </summary>
        private const string TimestampFormat = "yyyy'-'MM'-'dd HH':'mm':'ss'.'fff zzz";

        /// <summary>
        /// Runs DequeueActions when it is Set. Each handler and alert operation calls Set after
        /// enqueuing, so the queued work gets drained.
        /// </summary>
        private readonly EventTask _actionEventTask;
        /// <summary>
        /// Holds deferred live-object mutations and notifications in FIFO order. It is filled while
        /// _syncRoot is held and drained outside it, so subscriber callbacks do not run under the
        /// lock and cannot deadlock against handlers taking it.
        /// </summary>
        private readonly ConcurrentQueue<Action> _actionQueue = new();
        /// <summary>
        /// Each kind has one WeakSubject per notification type. The public properties expose only
        /// the Subscriber side, and OnDisposing disposes all of them.
        /// </summary>
        private readonly WeakSubject<LiveSafeZoneAlert> _alertAdded = new();
        private readonly WeakSubject<LiveSafeZoneAlert> _alertRemoved = new();
        /// <summary>
        /// Live alerts keyed by sender address plus item id (see OnAlertItem). The other four
        /// dictionaries use the item id alone. Guarded by _syncRoot.
        /// </summary>
        private readonly Dictionary<XStringId, LiveSafeZoneAlert> _alerts = new();
        private readonly WeakSubject<LiveCollectionItems> _alertsSynchronized = new();
        private readonly WeakSubject<LiveSafeZoneAlert> _alertUpdated = new();

        private readonly WeakSubject<LiveSafeZoneAsset> _assetAdded = new();

        private readonly WeakSubject<LiveSafeZoneAsset> _assetRemoved = new();
        /// <summary>
        /// Live assets keyed by pubsub item id only; guarded by _syncRoot.
        /// </summary>
        private readonly Dictionary<XStringId, LiveSafeZoneAsset> _assets = new();

        private readonly WeakSubject<LiveCollectionItems> _assetsSynchronized = new();
        private readonly WeakSubject<LiveSafeZoneAsset> _assetUpdated = new();
        private readonly WeakSubject<LiveSafeZoneCheckIn> _checkInAdded = new();
        private readonly WeakSubject<LiveSafeZoneCheckIn> _checkInRemoved = new();
        /// <summary>
        /// Live check-ins keyed by pubsub item id; guarded by _syncRoot.
        /// </summary>
        private readonly Dictionary<XStringId, LiveSafeZoneCheckIn> _checkIns = new();


        private readonly WeakSubject<LiveCollectionItems> _checkInsSynchronized = new();
        private readonly WeakSubject<LiveSafeZoneCheckIn> _checkInUpdated = new();
        private readonly WeakSubject<LiveSafeZoneRoomSummary> _roomSummaryAdded = new();
        private readonly WeakSubject<LiveSafeZoneRoomSummary> _roomSummaryRemoved = new();

        /// <summary>
        /// Live room summaries keyed by pubsub item id. They follow the same add, update and
        /// retract pattern as assets.
        /// </summary>
        private readonly Dictionary<XStringId, LiveSafeZoneRoomSummary> _roomSummaries = new();
        private readonly WeakSubject<LiveCollectionItems> _roomSummarySynchronized = new();
        private readonly WeakSubject<LiveSafeZoneRoomSummary> _roomSummaryUpdated = new();
        /// <summary>
        /// Source of the pubsub messages. Its policy decides which of the five namespaces are
        /// delivered, and it is replaced whenever a suspended flag actually changes.
        /// </summary>
        private readonly PubsubSynchronizer _pubsubSynchronizer;
        /// <summary>
        /// Per-user cache of safezones, obtained under XSafeZone.XName and read by
        /// FindCachedSafeZoneAsync and GetCachedSafeZonesAsync.
        /// </summary>
        private readonly IXCache _safeZoneCache;

        private readonly LiveModelSettings _settings;
        /// <summary>
        /// Guards the five dictionaries. OnDisposing also holds it while the dictionary values are
        /// disposed.
        /// </summary>
        private readonly object _syncRoot = new();
        private readonly WeakSubject<LiveSafeZoneTip> _tipAdded = new();
        private readonly WeakSubject<LiveSafeZoneTip> _tipRemoved = new();
        /// <summary>
        /// Live tips keyed by item id. Entries are only added and retracted, never replaced.
        /// </summary>
        private readonly Dictionary<XStringId, LiveSafeZoneTip> _tips = new();
        private readonly WeakSubject<LiveCollectionItems> _tipsSynchronized = new();

        /// <summary>
        /// These initial values must match the literal flags passed in the constructor. Check-ins
        /// and tips start suspended; alerts, assets and room summaries start synchronized.
        /// </summary>
        private bool _alertsSuspended;
        private bool _assetsSuspended;
        private bool _checkInsSuspended = true;
        private bool _tipsSuspended = true;
        private bool _roomSummarySuspended;

        /// <summary>
        ///     Constructs a new live model instance.
        /// </summary>
        /// <param name="settings">the settings to configure the new instance with.</param>
        public LiveModel([NotNull] LiveModelSettings settings)
        {
            _settings = settings.AsSealed();

            // The literal flags mirror the field defaults: alerts, assets and room summaries
            // resumed, check-ins and tips suspended. The synchronizer therefore starts with the
            // same policy that CreateSynchronizerPolicy() would build from the fields.
            var synchronizerSettings = new PubsubSynchronizerSettings(_settings.PubsubClient)
            {
                Policy = CreateSynchronizerPolicy(
                             false,
                             false,
                             true,
                             true,
                             false)
            };

            _pubsubSynchronizer = new PubsubSynchronizer(synchronizerSettings);
            Faultable.TryFaultWith(_pubsubSynchronizer);

            // Uses the settings argument directly. The resulting cache backs SafeZoneCacheChanged
            // and the two cached-safezone lookups.
            _safeZoneCache = settings.UserCacheProvider.GetOrCreate(XSafeZone.XName);

            // Must be created before the subscription below. Every pubsub handler calls
            // _actionEventTask.Set, and an event arriving earlier would find the field still null.
            _actionEventTask = EventTask.StartNew(DequeueActions, Faultable);

            // Subscribed before Start, so events delivered as soon as the synchronizer starts
            // reach OnPubsubEventReceived. The subscription is added to Disposable.
            Disposable.Add(_pubsubSynchronizer.PubsubEvents.Subscribe(OnPubsubEventReceived));

            _pubsubSynchronizer.Start();

            Faultable.TryFaultWith(settings.PubsubClient);
            Faultable.TryFaultWith(settings.AlertClient);
            Faultable.TryFaultWith(settings.CoreClient);
        }

        protected override void OnDisposing()
        {
            // Stacked using statements dispose in reverse order. The order runs: the five value
            // collections first while _syncRoot is held, then the lock is released, then the
            // room-summary subjects, _actionEventTask, the remaining subjects, and the
            // synchronizer last, with base.OnDisposing after all of them.
            using (_pubsubSynchronizer)
            using (_assetAdded)
            using (_assetRemoved)
            using (_assetUpdated)
            using (_assetsSynchronized)
            using (_alertAdded)
            using (_alertRemoved)
            using (_alertUpdated)
            using (_alertsSynchronized)
            using (_checkInAdded)
            using (_checkInRemoved)
            using (_checkInUpdated)
            using (_checkInsSynchronized)
            using (_tipAdded)
            using (_tipRemoved)
            using (_tipsSynchronized)
            using (_actionEventTask)
            using (_roomSummaryAdded)
            using (_roomSummaryUpdated)
            using (_roomSummaryRemoved)
            using (_roomSummarySynchronized)
            lock (_syncRoot)
            using (_assets.Values.ForEach())
            using (_alerts.Values.ForEach())
            using (_checkIns.Values.ForEach())
            using (_tips.Values.ForEach())
            using (_roomSummaries.Values.ForEach())
            {
                // dispose components if this object is being disposed.
            }

            base.OnDisposing();
        }

        /// <summary>
        ///     Provides an observable that publishes new alerts as they are added to the model.
        /// </summary>
        public IObservable<LiveSafeZoneAlert> AlertAdded => _alertAdded.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes alert that are removed from the model.
        /// </summary>
        public IObservable<LiveSafeZoneAlert> AlertRemoved => _alertRemoved.Subscriber;

        /// <summary>
        ///     Gets or sets a value indicating whether alert are suspended.
        /// </summary>
        public bool AlertsSuspended
        {
            get => _alertsSuspended;
            set
            {
                // Only a real change rebuilds and installs the policy. PropertyChanged is raised
                // even when the assigned value equals the current one.
                if (_alertsSuspended != value)
                {
                    _alertsSuspended = value;
                    SetSynchronizerPolicy();
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Provides an observable that publishes alert synchronization events.
        /// </summary>
        public IObservable<LiveCollectionItems> AlertsSynchronized => _alertsSynchronized.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes alert updates.
        /// </summary>
        public IObservable<LiveSafeZoneAlert> AlertUpdated => _alertUpdated.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes new assets as they are added to the model.
        /// </summary>
        public IObservable<LiveSafeZoneAsset> AssetAdded => _assetAdded.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes assets that are removed from the model.
        /// </summary>
        public IObservable<LiveSafeZoneAsset> AssetRemoved => _assetRemoved.Subscriber;

        /// <summary>
        ///     Gets or sets a value indicating whether assets are suspended.
        /// </summary>
        public bool AssetsSuspended
        {
            get => _assetsSuspended;
            set
            {
                if (_assetsSuspended != value)
                {
                    _assetsSuspended = value;
                    // The policy is rebuilt from all five flags, so toggling assets leaves the
                    // other namespaces as they were.
                    SetSynchronizerPolicy();
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Provides an observable that publishes asset synchronization events.
        /// </summary>
        public IObservable<LiveCollectionItems> AssetsSynchronized => _assetsSynchronized.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes asset updates.
        /// </summary>
        public IObservable<LiveSafeZoneAsset> AssetUpdated => _assetUpdated.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes new check-ins as they are added to the model.
        /// </summary>
        public IObservable<LiveSafeZoneCheckIn> CheckInAdded => _checkInAdded.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes check-ins that are removed from the model.
        /// </summary>
        public IObservable<LiveSafeZoneCheckIn> CheckInRemoved => _checkInRemoved.Subscriber;

        /// <summary>
        ///     Gets or sets a value indicating whether check-ins are suspended.
        /// </summary>
        public bool CheckInsSuspended
        {
            get => _checkInsSuspended;
            set
            {
                // Check-ins start suspended, so the first false written here is what lets the
                // synchronizer begin delivering the check-in namespace.
                if (_checkInsSuspended != value)
                {
                    _checkInsSuspended = value;
                    SetSynchronizerPolicy();
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Provides an observable that publishes check-in synchronization events.
        /// </summary>
        public IObservable<LiveCollectionItems> CheckInsSynchronized => _checkInsSynchronized.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes check-in updates.
        /// </summary>
        public IObservable<LiveSafeZoneCheckIn> CheckInUpdated => _checkInUpdated.Subscriber;

        /// <summary>
        ///     Provides an observable the publishes a notification when the cache has changed.
        /// </summary>
        public IObservable<XCacheChange> SafeZoneCacheChanged => _safeZoneCache.CacheChanged;

        /// <summary>
        ///     Provides an observable that publishes new tips as they are added to the model.
        /// </summary>
        public IObservable<LiveSafeZoneTip> TipAdded => _tipAdded.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes tips that are removed from the model.
        /// </summary>
        public IObservable<LiveSafeZoneTip> TipRemoved => _tipRemoved.Subscriber;

        /// <summary>
        ///     Gets or sets a value indicating whether tips are suspended.
        /// </summary>
        public bool TipsSuspended
        {
            get => _tipsSuspended;
            set
            {
                // Tips also start suspended. Writing false resumes the tip namespace in the next
                // policy built from the fields.
                if (_tipsSuspended != value)
                {
                    _tipsSuspended = value;
                    SetSynchronizerPolicy();
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Same pattern as the other suspended flags, for the room-summary namespace, which starts
        /// synchronized.
        /// </summary>
        public bool RoomSummarySuspended
        {
            get => _roomSummarySuspended;
            set
            {
                if (_roomSummarySuspended != value)
                {
                    _roomSummarySuspended = value;
                    SetSynchronizerPolicy();
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Provides an observable that publishes tip synchronizations.
        /// </summary>
        public IObservable<LiveCollectionItems> TipsSynchronized => _tipsSynchronized.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes new room summaries as they are added to the model.
        /// </summary>
        public IObservable<LiveSafeZoneRoomSummary> RoomSummaryAdded => _roomSummaryAdded.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes room summaries that are updated in the model.
        /// </summary>
        public IObservable<LiveSafeZoneRoomSummary> RoomSummaryUpdated => _roomSummaryUpdated.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes room summaries that are removed from the model.
        /// </summary>
        public IObservable<LiveSafeZoneRoomSummary> RoomSummaryRemoved => _roomSummaryRemoved.Subscriber;

        /// <summary>
        ///     Provides an observable that publishes room summary synchronizations.
        /// </summary>
        public IObservable<LiveCollectionItems> RoomSummarySynchronized => _roomSummarySynchronized.Subscriber;

        /// <summary>
        ///     Acknowledge the specified alert.
        /// </summary>
        /// <param name="alert">The alert to acknowledge</param>
        /// <param name="asyncOptions">the options to configure the request with.</param>
        /// <returns>a task that represents the asynchronous operation.</returns>
        public async Task AcknowledgeAlertAsync(
            [NotNull] LiveSafeZoneAlert alert,
            [CancelAsync] AsyncOptions asyncOptions)
        {
            // Captured before the request, so the post-success step can tell whether a pubsub
            // update replaced the alert payload while the request was in flight.
            var version = alert.Alert.Version;

            try
            {
                lock (_syncRoot)
                {
                    ThrowIfDisposed();

                    // Only a still-tracked alert gets the pending marker. The lookup relies on
                    // alert.GlobalId matching the key under which OnAlertItem stored the alert.
                    if (_alerts.ContainsKey(alert.GlobalId))
                        _actionQueue.Enqueue(
                            () =>
                            {
                                // Runs on the worker, so the marker and its AlertUpdated
                                // notification are ordered with pubsub updates for the same alert.
                                alert.SetPendingState("acknowledging");
                                _alertUpdated.OnNext(alert);
                            });
                }

                // Wakes the worker so the pending state can be published while the acknowledge
                // request is awaited.
                _actionEventTask.Set();

                // do the operation.
                await _settings.AlertClient.AcknowledgeAsync(alert.Alert.SafeZoneId, alert.Alert.RaiserId, alert.Alert.Id, asyncOptions);

                //
                // if alert version has not changed
                // update the state to acknowledged
                //
                // The check and the write run on the worker, in queue order with pubsub updates.
                _actionQueue.Enqueue(
                    () =>
                    {
                        // Example: the version is read as v1 before the request. If a pubsub
                        // update installs v2 during the request, the comparison fails and the
                        // server's copy is kept, rather than being overwritten with a locally set
                        // acknowledged state.
                        if (StringComparer.Ordinal.Equals(version, alert.Alert.Version))
                        {
                            // The state is set on a deep copy that is then swapped in, so the
                            // payload object previously held is not modified. No notification is
                            // sent here; the clear-pending action queued in finally runs after it
                            // and publishes AlertUpdated if the alert is still tracked.
                            var updatedAlert = alert.Alert.DeepClone();
                            updatedAlert.State = "acknowledged";
                            alert.Alert = updatedAlert;
                        }
                    });
            }
            finally
            {
                // Runs on success and on failure, so a tracked alert loses its pending marker
                // either way. This action sits behind the acknowledged write in the queue.
                lock (_syncRoot)
                {
                    ThrowIfDisposed();

                    if (_alerts.ContainsKey(alert.GlobalId))
                        _actionQueue.Enqueue(
                            () =>
                            {
                                // Clearing happens on the worker and is followed by AlertUpdated,
                                // so views drop the marker and pick up any acknowledged state in
                                // one notification.
                                alert.ClearPendingState();
                                _alertUpdated.OnNext(alert);
                            });
                }

                // This Set also drains the acknowledged write queued after the request, which had
                // no Set of its own.
                _actionEventTask.Set();
            }
        }

        /// <summary>
        /// Builds a policy from the five current field values. SetSynchronizerPolicy uses it after
        /// each flag change.
        /// </summary>
        private PubsubSynchronizerPolicy CreateSynchronizerPolicy()
        {
            return CreateSynchronizerPolicy(
                _alertsSuspended,
                _assetsSuspended,
                _checkInsSuspended,
                _tipsSuspended,
                _roomSummarySuspended);
        }

        private static PubsubSynchronizerPolicy CreateSynchronizerPolicy(
            bool alertSuspended,
            bool assetsSuspended,
            bool checkInsSuspended,
            bool tipsSuspended,
            bool roomSummarySuspended)
        {
            // Starts with every namespace suspended and resumes each one whose flag is false.
            // Example: the constructor's flags (false, false, true, true, false) resume alerts,
            // assets and room summaries, and leave check-ins and tips suspended.
            var synchronize = PubsubSynchronizerPolicy.SuspendAll;

            if (!alertSuspended)
                synchronize = synchronize.Resume(XSafeZoneAlertNames.Namespace);

            if (!assetsSuspended)
                synchronize = synchronize.Resume(XSafeZoneAssetNames.Namespace);

            if (!checkInsSuspended)
                synchronize = synchronize.Resume(XSafeZoneCheckInNames.Namespace);

            if (!tipsSuspended)
                synchronize = synchronize.Resume(XSafeZoneTipNames.Namespace);
            if (!roomSummarySuspended)
                synchronize = synchronize.Resume(XSafeZoneMessageRoomSummaryNames.Namespace);
            return synchronize;
        }

        /// <summary>
        ///     Consumes and applies actions enqueued to the model.
        /// </summary>
        private void DequeueActions()
        {
            // Dequeues until the queue is empty, then returns. Actions enqueued after that rely on
            // the Set call that follows their enqueue to be drained.
            while (true)
            {
                if (!_actionQueue.TryDequeue(out var action))
                    break;

                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    // A failing action is traced and skipped, so later actions, such as
                    // notifications for other items, still run.
                    Tracer.For(this).With(exception).Error("Failed to apply an action.");
                }
            }
        }

        public Task<XSafeZone> FindCachedSafeZoneAsync([NotNull] XServerId id, [CancelAsync] AsyncOptions asyncOptions)
        {
            // The cache result is cast directly to XSafeZone.
            return _safeZoneCache.FindAsync(id, asyncOptions).ToResult(x => (XSafeZone)x);
        }

        public Task<IEnumerable<XSafeZone>> GetCachedSafeZonesAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            // Projects each cache entry's Value to XSafeZone. Select is lazy, so the casts happen
            // only as the caller enumerates the result.
            return _safeZoneCache.FindAllAsync(asyncOptions).ToResult(entries => entries.Select(entry => (XSafeZone)entry.Value));
        }

        private void OnAlertItem(XMessage message, XPubsubEventItem item)
        {
            //
            // safezone specific alert update
            //
            var alert = (XSafeZoneAlert)item.Payload;
            // Alert keys combine sender and item id. Item "x1" from a sender rendering as "zone1"
            // is stored under "zone1/x1", so equal item ids from two senders stay distinct
            // entries.
            var globalId = (XStringId)$"{message.From}/{item.Id}";
            Tracer.For(this).Verbose(
                $"Alert with id '{alert.Id}' by raiser '{alert.RaiserId}' in safezone '{alert.SafeZoneId}' with timestamp '{Format(alert.Timestamp)}' received from pubsub.");
            // ReSharper disable once InconsistentlySynchronizedField
            lock (_syncRoot)
            {
                ThrowIfDisposed();

                LiveSafeZoneAlert liveAlert;

                // The lookup and any insert happen under the lock, so membership is current
                // immediately. The payload swap and notification wait in the queue.
                if (_alerts.TryGetValue(globalId, out liveAlert))
                {
                    _actionQueue.Enqueue(
                        () =>
                        {
                            // The existing live object is reused and only its payload changes, so
                            // subscribers holding a reference see the update in place.
                            liveAlert.Alert = alert;
                            _alertUpdated.OnNext(liveAlert);
                        });
                }
                else
                {
                    // A new entry is visible to SnapshotAlerts before AlertAdded fires. A consumer
                    // combining a snapshot with AlertAdded can therefore meet the same alert
                    // twice.
                    liveAlert = new LiveSafeZoneAlert(alert);
                    _alerts.Add(globalId, liveAlert);
                    _actionQueue.Enqueue(() => _alertAdded.OnNext(liveAlert));
                }
            }

            _actionEventTask.Set();
        }

        private void OnAlertRetract(XMessage message, XStringId itemId)
        {
            // Built the same way as in OnAlertItem, so a retract only matches alerts published by
            // the same sender.
            var globalId = (XStringId)$"{message.From}/{itemId}";
            // ReSharper disable once InconsistentlySynchronizedField
            lock (_syncRoot)
            {
                ThrowIfDisposed();

                if (_alerts.TryGetValue(globalId, out var alert))
                {
                    // Removal from the dictionary happens at once; the live object is disposed
                    // later, in the queued action.
                    _alerts.Remove(globalId);

                    Tracer.For(this).Verbose(
                        $"Alert retract with id '{alert.Id}' by raiser '{alert.Alert.RaiserId}' in safezone '{alert.Alert.SafeZoneId}' with timestamp '{Format(alert.Alert.Timestamp)}' received from pubsub.");

                    _actionQueue.Enqueue(
                        () =>
                        {
                            // Disposed after AlertRemoved's OnNext returns. Subscribers get a
                            // usable object during the callback but must not keep using it
                            // afterwards.
                            using (alert)
                                _alertRemoved.OnNext(alert);
                        });
                }
            }

            _actionEventTask.Set();
        }

        private void OnAlertsSynchronized(XServerId safeZoneId, IEnumerable<XStringId> itemIds)
        {
            // Published directly on the calling thread, not through the queue. It may reach
            // subscribers before add or update actions queued by earlier events have run.
            _alertsSynchronized.OnNext(new LiveCollectionItems(safeZoneId, itemIds));
        }

        private void OnAssetItem(XPubsubEventItem item)
        {
            //
            // safezone specific asset update
            //
            var asset = (XSafeZoneAsset)item.Payload;

            Tracer.For(this)
                  .Verbose($"Asset with id '{asset.Id}' from safezone '{asset.SafeZoneId}' and timestamp '{Format(asset.Timestamp)}' received from pubsub.");

            lock (_syncRoot)
            {
                ThrowIfDisposed();

                LiveSafeZoneAsset liveAsset;

                // Assets are keyed by item id alone, so the same item id arriving from two
                // safezones maps to one entry.
                if (_assets.TryGetValue(item.Id, out liveAsset))
                {
                    _actionQueue.Enqueue(
                        () =>
                        {
                            liveAsset.Asset = asset;
                            _assetUpdated.OnNext(liveAsset);
                        });
                }
                else
                {
                    liveAsset = new LiveSafeZoneAsset(asset);
                    _assets.Add(item.Id, liveAsset);
                    _actionQueue.Enqueue(() => _assetAdded.OnNext(liveAsset));
                }
            }

            _actionEventTask.Set();
        }

        private void OnAssetRetract(XStringId itemId)
        {
            lock (_syncRoot)
            {
                ThrowIfDisposed();

                if (_assets.TryGetValue(itemId, out var asset))
                {
                    // Removed under the lock at once, so a following SnapshotAssets no longer
                    // includes it even before AssetRemoved fires.
                    _assets.Remove(itemId);

                    Tracer.For(this)
                          .Verbose(
                              $"Asset retract with id '{asset.Id}' from safezone '{asset.Asset.SafeZoneId}' and timestamp '{Format(asset.Asset.Timestamp)}' received from pubsub.");

                    _actionQueue.Enqueue(
                        () =>
                        {
                            // The removed asset is disposed only once AssetRemoved's OnNext has
                            // returned.
                            using (asset)
                                _assetRemoved.OnNext(asset);
                        });
                }
            }

            _actionEventTask.Set();
        }

        private void OnAssetsSynchronized(XServerId safeZoneId, IEnumerable<XStringId> itemIds)
        {
            // Bypasses the action queue, like the alert synchronize notification.
            _assetsSynchronized.OnNext(new LiveCollectionItems(safeZoneId, itemIds));
        }

        private void OnCheckInItem(XPubsubEventItem item)
        {
            var checkIn = (XSafeZoneCheckIn)item.Payload;

            Tracer.For(this)
                  .Verbose(
                      $"CheckIn with id '{checkIn.GlobalId}' by user '{checkIn.UserId}' in safezone '{checkIn.SafeZoneId}' with timestamp '{Format(checkIn.Timestamp)}' received from pubsub.");

            lock (_syncRoot)
            {
                ThrowIfDisposed();

                LiveSafeZoneCheckIn liveCheckIn;

                // An existing entry keeps its identity. Only its CheckIn payload is replaced, on
                // the worker, so references held by subscribers see the new data.
                if (_checkIns.TryGetValue(item.Id, out liveCheckIn))
                {
                    _actionQueue.Enqueue(
                        () =>
                        {
                            liveCheckIn.CheckIn = checkIn;
                            _checkInUpdated.OnNext(liveCheckIn);
                        });
                }
                else
                {
                    liveCheckIn = new LiveSafeZoneCheckIn(checkIn);

                    _checkIns.Add(item.Id, liveCheckIn);
                    _actionQueue.Enqueue(() => _checkInAdded.OnNext(liveCheckIn));
                }
            }

            _actionEventTask.Set();
        }

        private void OnCheckInRetract(XStringId itemId)
        {
            lock (_syncRoot)
            {
                ThrowIfDisposed();

                if (_checkIns.TryGetValue(itemId, out var checkIn))
                {
                    // Removal is immediate. The queued action publishes CheckInRemoved and then
                    // disposes the live check-in.
                    _checkIns.Remove(itemId);

                    Tracer.For(this)
                          .Verbose(
                              $"CheckIn retract with id '{checkIn.GlobalId}' by user '{checkIn.CheckIn.UserId}' in safezone '{checkIn.CheckIn.SafeZoneId}' with timestamp '{Format(checkIn.CheckIn.Timestamp)}' received from pubsub.");

                    _actionQueue.Enqueue(
                        () =>
                        {
                            using (checkIn)
                                _checkInRemoved.OnNext(checkIn);
                        });
                }
            }

            _actionEventTask.Set();
        }

        private void OnCheckInsSynchronized(XServerId safeZoneId, IEnumerable<XStringId> itemIds)
        {
            // Sent straight to subscribers, not ordered with the queued check-in actions.
            _checkInsSynchronized.OnNext(new LiveCollectionItems(safeZoneId, itemIds));
        }

        /// <summary>
        ///     Handles the <see cref="PubsubSynchronizer.PubsubEvents" /> event.
        /// </summary>
        /// <param name="message">the message that was received.</param>
        public void OnPubsubEventReceived(XMessage message)
        {
            // Once this model is disposed, the handlers' ThrowIfDisposed calls raise
            // ObjectDisposedException. That exception is swallowed below, so events arriving late
            // end quietly.
            try
            {
                // Each message carries one event whose NodeId selects the kind. Nodes other than
                // the five safezone namespaces fall through and are not handled.
                var pubsubEvent = message.GetPubsubEvent();

                if (pubsubEvent.NodeId == XSafeZoneAlertNames.Namespace)
                {
                    // ignore account origins
                    if (message.From.IsAccount)
                    {
                        // Events from a user account are dropped for alerts, assets, check-ins and
                        // tips before any handler runs.
                        Tracer.For(this)
                              .Warning($"Receieved a SafeZone alert pubsub event from user account: {message.From}, ignoring.");

                        return;
                    }

                    if (pubsubEvent.IsItems)
                    {
                        // An items element is handled either as published items or as retracts,
                        // checked in that order; only the first matching branch runs.
                        if (pubsubEvent.Items.IsItems)
                        {
                            foreach (var item in pubsubEvent.Items.Items)
                                OnAlertItem(message, item);
                        }
                        else if (pubsubEvent.Items.IsRetracts)
                        {
                            foreach (var item in pubsubEvent.Items.Retracts)
                                OnAlertRetract(message, item.Id);
                        }
                    }
                    else if (pubsubEvent.IsSynchronize)
                    {
                        // The bare server form of the sender identifies the safezone in the
                        // synchronize notification.
                        OnAlertsSynchronized(message.From.ToBareServer(), pubsubEvent.Synchronize.ItemIds);
                    }
                }
                else if (pubsubEvent.NodeId == XSafeZoneAssetNames.Namespace)
                {
                    // ignore account origins
                    if (message.From.IsAccount)
                    {
                        Tracer.For(this)
                              .Warning($"Receieved a SafeZone asset pubsub event from user account: {message.From}, ignoring.");

                        return;
                    }

                    if (pubsubEvent.IsItems)
                    {
                        if (pubsubEvent.Items.IsItems)
                        {
                            foreach (var item in pubsubEvent.Items.Items)
                                OnAssetItem(item);
                        }
                        else if (pubsubEvent.Items.IsRetracts)
                        {
                            foreach (var item in pubsubEvent.Items.Retracts)
                                OnAssetRetract(item.Id);
                        }
                    }
                    else if (pubsubEvent.IsSynchronize)
                    {
                        OnAssetsSynchronized(message.From.ToBareServer(), pubsubEvent.Synchronize.ItemIds);
                    }
                }
                else if (pubsubEvent.NodeId == XSafeZoneCheckInNames.Namespace)
                {
                    // ignore account origins
                    if (message.From.IsAccount)
                    {
                        Tracer.For(this)
                              .Warning($"Receieved a SafeZone check-in pubsub event from user account: {message.From}, ignoring.");

                        return;
                    }

                    if (pubsubEvent.IsItems)
                    {
                        if (pubsubEvent.Items.IsItems)
                        {
                            foreach (var item in pubsubEvent.Items.Items)
                                OnCheckInItem(item);
                        }
                        else if (pubsubEvent.Items.IsRetracts)
                        {
                            foreach (var item in pubsubEvent.Items.Retracts)
                                OnCheckInRetract(item.Id);
                        }
                    }
                    else if (pubsubEvent.IsSynchronize)
                    {
                        OnCheckInsSynchronized(message.From.ToBareServer(), pubsubEvent.Synchronize.ItemIds);
                    }
                }
                else if (pubsubEvent.NodeId == XSafeZoneTipNames.Namespace)
                {
                    // ignore account origins
                    if (message.From.IsAccount)
                    {
                        Tracer.For(this)
                              .Warning($"Recieved a SafeZone tip pubsub even from user account: {message.From}, ignoring.");

                        return;
                    }

                    if (pubsubEvent.IsItems)
                    {
                        if (pubsubEvent.Items.IsItems)
                        {
                            foreach (var item in pubsubEvent.Items.Items)
                                OnTipItem(item);
                        }
                        else if (pubsubEvent.Items.IsRetracts)
                        {
                            foreach (var item in pubsubEvent.Items.Retracts)
                                OnTipRetract(item.Id);
                        }
                    }
                    else if (pubsubEvent.IsSynchronize)
                    {
                        OnTipsSynchronized(message.From.ToBareServer(), pubsubEvent.Synchronize.ItemIds);
                    }
                }else if(pubsubEvent.NodeId == XSafeZoneMessageRoomSummaryNames.Namespace)
                {
                    // Room summaries have no account-origin check, unlike the four branches above.
                    if (pubsubEvent.IsItems)
                    {
                        if (pubsubEvent.Items.IsItems)
                        {
                            foreach (var item in pubsubEvent.Items.Items)
                                OnRoomSummaryItem(item);
                        }
                        else if (pubsubEvent.Items.IsRetracts)
                        {
                            foreach (var item in pubsubEvent.Items.Retracts)
                                OnRoomSummaryRetract(item.Id);
                        }
                    }
                    else if (pubsubEvent.IsSynchronize)
                    {
                        OnRoomSummarySynchronized(message.From.ToBareServer(), pubsubEvent.Synchronize.ItemIds);
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }


        private void OnTipItem(XPubsubEventItem item)
        {
            var tip = (XSafeZoneTip)item.Payload;

            Tracer.For(this)
                  .Verbose($"Tip with id '{tip.Id}' by user '{tip.RaiserId}' in safezone '{tip.SafeZoneId}' with timestamp '{Format(tip.Timestamp)}' received from pubsub.");

            lock (_syncRoot)
            {
                ThrowIfDisposed();

                // Tips are add-only here. An item id already present is ignored, so a republished
                // tip neither replaces the stored LiveSafeZoneTip nor notifies anyone.
                if (!_tips.ContainsKey(item.Id))
                {
                    var liveTip = new LiveSafeZoneTip(tip);

                    _tips.Add(item.Id, liveTip);
                    _actionQueue.Enqueue(() => _tipAdded.OnNext(liveTip));
                }
            }

            // Set is called even when nothing was queued. The worker then finds an empty queue and
            // returns.
            _actionEventTask.Set();
        }


        private void OnTipRetract(XStringId itemId)
        {
            lock (_syncRoot)
            {
                ThrowIfDisposed();

                if (_tips.TryGetValue(itemId, out var tip))
                {
                    _tips.Remove(itemId);

                    // The tip's Timestamp is nullable here. A missing value is logged as unknown
                    // instead of going through Format.
                    Tracer.For(this)
                          .Verbose(
                              $"Tip retract with id '{tip.Id}' by user '{tip.SenderId}' in safezone '{tip.SafeZoneId}' with timestamp '{(tip.Timestamp.HasValue ? Format(tip.Timestamp.Value) : (IFormattable)$"unknown")}' received from pubsub.");

                    _actionQueue.Enqueue(
                        () =>
                        {
                            using (tip)
                                _tipRemoved.OnNext(tip);
                        });
                }
            }

            _actionEventTask.Set();
        }

        private void OnTipsSynchronized(XServerId safeZoneId, IEnumerable<XStringId> itemIds)
        {
            _tipsSynchronized.OnNext(new LiveCollectionItems(safeZoneId, itemIds));
        }

        private void OnRoomSummaryItem(XPubsubEventItem item)
        {
            //
            // safezone specific room-summary update
            //
            var summary = (XSafeZoneMessageRoomSummary)item.Payload;

            Tracer.For(this).Verbose($"RoomSummary with id '{summary.Id}' received from pubsub.");

            lock (_syncRoot)
            {
                ThrowIfDisposed();

                LiveSafeZoneRoomSummary roomSummary;

                // Follows the asset pattern: keyed by item id, and an existing entry has its
                // RoomSummary payload replaced on the worker.
                if (_roomSummaries.TryGetValue(item.Id, out roomSummary))
                {
                    _actionQueue.Enqueue(
                        () =>
                        {
                            roomSummary.RoomSummary = summary;
                            _roomSummaryUpdated.OnNext(roomSummary);
                        });
                }
                else
                {
                    roomSummary = new LiveSafeZoneRoomSummary(summary);
                    _roomSummaries.Add(item.Id, roomSummary);
                    _actionQueue.Enqueue(() => _roomSummaryAdded.OnNext(roomSummary));
                }
            }

            _actionEventTask.Set();
        }

        private void OnRoomSummaryRetract(XStringId itemId)
        {
            lock (_syncRoot)
            {
                ThrowIfDisposed();

                if (_roomSummaries.TryGetValue(itemId, out var roomSummary))
                {
                    // Removal is immediate. The live summary is disposed after RoomSummaryRemoved
                    // is published.
                    _roomSummaries.Remove(itemId);

                    Tracer.For(this)
                        .Verbose(
                            $"RoomSummary retract with room id '{roomSummary.RoomId}' in safezone '{roomSummary.SafeZoneId}' with timestamp '{(roomSummary.Timestamp.HasValue ? Format(roomSummary.Timestamp.Value) : (IFormattable)$"unknown")}' received from pubsub.");

                    _actionQueue.Enqueue(
                        () =>
                        {
                            using (roomSummary)
                                _roomSummaryRemoved.OnNext(roomSummary);
                        });
                }
            }

            _actionEventTask.Set();
        }

        private void OnRoomSummarySynchronized(XServerId safeZoneId, IEnumerable<XStringId> itemIds)
        {
            // Sent directly, like the other synchronize notifications, outside the action queue.
            _roomSummarySynchronized.OnNext(new LiveCollectionItems(safeZoneId, itemIds));
        }

        /// <summary>
        ///     Resolve the specified alert with the specified category.
        /// </summary>
        /// <param name="alert">The alert to resolve</param>
        /// <param name="categoryId">The category id to resolve to</param>
        /// <param name="note">An optional note for the resolution</param>
        /// <param name="asyncOptions">the options to configure the request with.</param>
        /// <returns>a task that represents the asynchronous operation.</returns>
        public async Task ResolveAlertAsync(
            [NotNull] LiveSafeZoneAlert alert,
            [NotNull] XStringId categoryId,
            string note,
            [CancelAsync] AsyncOptions asyncOptions)
        {
            // Unlike AcknowledgeAlertAsync, the pending state is cleared only on failure. On
            // success the alert leaves the model entirely.
            try
            {
                lock (_syncRoot)
                {
                    ThrowIfDisposed();

                    if (_alerts.ContainsKey(alert.GlobalId))
                        _actionQueue.Enqueue(
                            () =>
                            {
                                alert.SetPendingState("resolving");
                                _alertUpdated.OnNext(alert);
                            });
                }

                _actionEventTask.Set();

                // do the operation.
                await _settings.AlertClient.ResolveAsync(alert.Alert.SafeZoneId, alert.Alert.RaiserId, alert.Alert.Id, categoryId, note, asyncOptions);
            }
            catch
            {
                // On the failure path, the pending marker is cleared for a still-tracked alert and
                // the original exception is rethrown to the caller.
                lock (_syncRoot)
                {
                    ThrowIfDisposed();

                    if (_alerts.ContainsKey(alert.GlobalId))
                        _actionQueue.Enqueue(
                            () =>
                            {
                                alert.ClearPendingState();
                                _alertUpdated.OnNext(alert);
                            });
                }

                _actionEventTask.Set();

                throw;
            }

            lock (_syncRoot)
            {
                ThrowIfDisposed();

                // TryRemove succeeds only if no retract removed the alert during the request. The
                // removal is then announced and the object disposed once, not a second time.
                if (_alerts.TryRemove(alert.GlobalId, out _))
                    _actionQueue.Enqueue(
                        () =>
                        {
                            using (alert)
                                _alertRemoved.OnNext(alert);
                        });
            }

            _actionEventTask.Set();
        }

        /// <summary>
        ///     Retrieves the alert categories for the calling user at the specified resource.
        /// </summary>
        /// <param name="id">The server id of the safezone to retrieve alert categories for.</param>
        /// <param name="asyncOptions">The options to configure the operation with.</param>
        /// <returns>A task that represents the asynchronous operation</returns>
        public Task<XSafeZoneAlertCategories> RetrieveAlertCategoriesAsync([NotNull] XServerId id, [CancelAsync] AsyncOptions asyncOptions)
        {
            // Passes straight to the alert client; the model's collections are not involved.
            return _settings.AlertClient.GetCategoriesAsync(id, asyncOptions);
        }

        private void SetSynchronizerPolicy()
        {
            // Called from the suspended setters outside _syncRoot. Installs a policy built from
            // all five current flags.
            _pubsubSynchronizer.SetPolicy(CreateSynchronizerPolicy());
        }

        /// <summary>
        ///     Takes a snapshot copy of the live alerts.
        /// </summary>
        /// <returns>the snapshot copy of the live alerts.</returns>
        public LiveSafeZoneAlert[] SnapshotAlerts()
        {
            lock (_syncRoot)
            {
                ThrowIfDisposed();

                // ToArray copies the references under the lock, so the caller can iterate without
                // holding it. The elements are the same live objects that queued actions keep
                // mutating and may later dispose.
                return _alerts.Values.ToArray();
            }
        }

        /// <summary>
        ///     Takes a snapshot copy of the live assets.
        /// </summary>
        /// <returns>the snapshot copy of the live assets.</returns>
        public LiveSafeZoneAsset[] SnapshotAssets()
        {
            lock (_syncRoot)
            {
                ThrowIfDisposed();

                // Same snapshot rule as SnapshotAlerts. Assets already added here may still have
                // their AssetAdded notification waiting in the queue.
                return _assets.Values.ToArray();
            }
        }

        /// <summary>
        ///     Takes a snapshot copy of the live check-ins.
        /// </summary>
        /// <returns>the snapshot copy of the live check-ins.</returns>
        public LiveSafeZoneCheckIn[] SnapshotCheckIns()
        {
            lock (_syncRoot)
            {
                ThrowIfDisposed();

                // Includes only check-ins received while the check-in namespace was resumed, since
                // check-ins start suspended.
                return _checkIns.Values.ToArray();
            }
        }

        /// <summary>
        ///     Takes a snapshot copy of the live tips.
        /// </summary>
        /// <returns>the snapshot copy of the live tips.</returns>
        public LiveSafeZoneTip[] SnapshotTips()
        {
            lock (_syncRoot)
            {
                ThrowIfDisposed();

                // Tips are never updated in place, so each element keeps the payload it was first
                // added with.
                return _tips.Values.ToArray();
            }
        }

        private static IFormattable Format(DateTimeOffset? value)
        {
            // Converts to local time before formatting. A null value becomes Formattable.Null, so
            // log lines still interpolate. Either way the result carries TimestampFormat and the
            // invariant culture as its defaults.
            return (value.HasValue ? value.Value.ToLocalTime() : Formattable.Null).WithDefault(TimestampFormat, CultureInfo.InvariantCulture);
        }
    }
}
