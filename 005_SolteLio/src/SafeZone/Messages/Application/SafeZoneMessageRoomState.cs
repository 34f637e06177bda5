/*
 * Tracks one user's view of one message room: a history of events, a queue of outgoing events, and
 * sent messages and files that are waiting for the server to echo them back. The Queue methods
 * build outgoing events. Messages and files also show in the history at once and are keyed by
 * timestamp until their echo arrives. DispatchQueuedEventsAsync drains the queue through a client
 * and updates each event's send state. Incoming server events, given directly or as pubsub item
 * and retract batches, pass through ProcessServerEventsAsync, which updates participants, matches
 * echoes, appends to the history and publishes added and removed batches. Shared collections are
 * immutable and swapped atomically with ImmutableInterlocked.
 */
namespace SolteLio.SafeZone.Messages.Application
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;
    using Annotations;
    using Collections.Generic;
    using Diagnostics;
    using Linq;
    using Messaging;
    using Messaging.Channels;
    using Messaging.Modules.PublishSubscribe.Protocol.Events;
    using Messaging.Stanzas;
    using Messaging.Stanzas.Errors;
    using Net.Http;
    using PostSharp.Aspects;
    using PostSharp.Patterns.Contracts;
    using Protocol;
    using Reactive.ComponentModel;
    using Reactive.Subjects;
    using Service;
    using Threading;
    using Threading.Tasks;
    using NotNullAttribute = PostSharp.Patterns.Contracts.NotNullAttribute;

    public class SafeZoneMessageRoomState : ObservablePropertyObject
    {
        /// <summary>
        /// History limit, applied only when server events are added in ProcessServerEventsAsync.
        /// The oldest entries beyond it are dropped, while QueueEvent appends without trimming.
        /// </summary>
        private const int MaxEventHistory = 1000;
        /// <summary>
        /// QueueTyping drops any call made less than this long after the last typing event it
        /// queued.
        /// </summary>
        private static readonly TimeSpan MinTimeBetweenOutgoingTypingEvents = TimeSpan.FromSeconds(3);
        /// <summary>
        /// A local message or file whose echo has not come back within this age stops being matched
        /// against incoming server events.
        /// </summary>
        private static readonly TimeSpan OrphanedClientEventThreshold = TimeSpan.FromHours(1);

        /// <summary>
        /// Receives batches added to the history, both from server processing and from QueueEvent.
        /// </summary>
        private readonly WeakSubject<IEnumerable<ISafeZoneMessageEvent>> _eventsAdded =
            new WeakSubject<IEnumerable<ISafeZoneMessageEvent>>();

        /// <summary>
        /// Receives batches that leave the history, either trimmed as overflow or retracted through
        /// pubsub.
        /// </summary>
        private readonly WeakSubject<IEnumerable<ISafeZoneMessageEvent>> _eventsRemoved =
            new WeakSubject<IEnumerable<ISafeZoneMessageEvent>>();

        private readonly SafeZoneMessageRoomParticipants _participants;
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Outgoing messages and files keyed by their own timestamp. A server message or file with
        /// the same timestamp updates the local entry instead of adding a second history entry.
        /// </summary>
        private ImmutableDictionary<DateTimeOffset, SafeZoneMessageEvent> _clientEvents = ImmutableDictionary.Create<DateTimeOffset, SafeZoneMessageEvent>();
        private ImmutableList<ISafeZoneMessageEvent> _events = ImmutableList.Create<ISafeZoneMessageEvent>();
        private bool _isConnected;
        /// <summary>
        /// Starts at default(DateTimeOffset), so the first QueueTyping call always passes the
        /// throttle.
        /// </summary>
        private DateTimeOffset _lastTypingEvent;
        /// <summary>
        /// Filled by the Queue methods and QueueRetry, and drained by DispatchQueuedEventsAsync.
        /// </summary>
        private ImmutableQueue<SafeZoneMessageEvent> _queuedEvents = ImmutableQueue.Create<SafeZoneMessageEvent>();

        public SafeZoneMessageRoomState([CanBeNull] XServerId safeZoneId, [NotNull] XStringId roomId,
            [NotNull] XAccountId userId)
        {
            SafeZoneId = safeZoneId;
            RoomId = roomId;
            UserId = userId;
            _participants = new SafeZoneMessageRoomParticipants(safeZoneId, roomId, userId);
        }

        protected override void OnDisposing()
        {
            // The block is empty because the using statements exist only to dispose on exit.
            // Nested usings release their resources in reverse order of listing, so the
            // participants are released last.
            using (_participants)
            using (_eventsAdded)
            using (_eventsRemoved)
            using (_events.ForEach())
            using (_queuedEvents.ForEach())
            using (_clientEvents.Values.ForEach())
            {
            }

            base.OnDisposing();
        }

        public IEnumerable<ISafeZoneMessageParticipant> ActiveParticipants => _participants.ActiveParticipants;

        public IObservable<IEnumerable<ISafeZoneMessageEvent>> EventsAdded => _eventsAdded.Subscriber;

        public IObservable<IEnumerable<ISafeZoneMessageEvent>> EventsRemoved => _eventsRemoved.Subscriber;

        public bool IsConnected
        {
            get => Get(_syncRoot, ref _isConnected);
            private set => Set(_syncRoot, ref _isConnected, value);
        }

        /// <summary>
        /// Compares the room id with the user's id. SendFile uses a different upload call for this
        /// room.
        /// </summary>
        private bool IsDefaultRoom => RoomId == (XStringId)UserId;

        public IObservable<ISafeZoneMessageParticipant> ParticipantJoined => _participants.ParticipantJoined;

        public IObservable<ISafeZoneMessageParticipant> ParticipantRemoved => _participants.ParticipantRemoved;

        public IObservable<ISafeZoneMessageParticipant> ParticipantTyping => _participants.ParticipantTyping;

        public XStringId RoomId { get; }

        public XServerId SafeZoneId { get; }

        public XAccountId UserId { get; }

        /// <summary>
        /// A Conflict stanza error counts as already joined, so the participant refresh still runs.
        /// Any other stanza error propagates to the dispatch loop, which marks the event Failed.
        /// </summary>
        private async Task DispatchJoin(ISafeZoneMessageClient client,
            XSafeZoneMessageJoin join, AsyncOptions asyncOptions)
        {
            try
            {
                await client.JoinAsync(join, asyncOptions);
            }
            catch (XStanzaErrorException ex)
            {
                if (!ex.StanzaError.ConditionEquals(XStanzaErrors.Conflict))
                    throw;
            }

            await _participants.RefreshParticipantsAsync(client, asyncOptions);
        }

        /// <summary>
        /// An ItemNotFound error is swallowed, so leaving a room that no longer has this member
        /// counts as success.
        /// </summary>
        private static async Task DispatchLeave(ISafeZoneMessageClient client,
            XSafeZoneMessageLeave leave, AsyncOptions asyncOptions)
        {
            try
            {
                await client.LeaveAsync(leave, asyncOptions);
            }
            catch (XStanzaErrorException ex)
            {
                if (!ex.StanzaError.ConditionEquals(XStanzaErrors.ItemNotFound))
                    throw;
            }
        }

        /// <summary>
        /// A Conflict error is treated as already sent, so the event still ends as Sent.
        /// </summary>
        private static async Task DispatchMessage(ISafeZoneMessageClient client,
            XSafeZoneMessage message, AsyncOptions asyncOptions)
        {
            try
            {
                await client.SendMessageAsync(message, asyncOptions);
            }
            catch (XStanzaErrorException ex)
            {
                if (!ex.StanzaError.ConditionEquals(XStanzaErrors.Conflict))
                    throw;
            }
        }

        /// <summary>
        /// Has no error filtering, so any stanza error from the typing call marks the event Failed
        /// in the dispatch loop.
        /// </summary>
        [Omit(
            Ignore = "C24540: Async (this overload returns Task instead of Task<T>)C24541: Component model property attribute"
        )]
        private static Task DispatchTyping(ISafeZoneMessageClient client,
            XSafeZoneMessageTyping typing, AsyncOptions asyncOptions)
        {
            return client.TypingAsync(typing, asyncOptions);
        }

        /// <summary>
        /// Dequeues until the queue is empty, which includes events queued while the loop runs.
        /// Join, leave, typing and message events are awaited one at a time, in queue order. Files
        /// are uploaded on a separate task and are not awaited. Only XStanzaErrorException is
        /// caught. Any other exception runs the finally block and then leaves the method, and the
        /// events still queued stay for a later call.
        /// </summary>
        public async Task DispatchQueuedEventsAsync([NotNull] ISafeZoneMessageClient client,
            [NotNull] AsyncOptions asyncOptions)
        {
            var p = new
            {
                client,
                asyncOptions
            };

            // The dequeue is atomic, so two concurrent drains never send the same event.
            while (ImmutableInterlocked.TryDequeue(ref _queuedEvents, out var ev))
                try
                {
                    ev.SendProgressPercentage = 0;
                    ev.State = SafeZoneMessageEventState.Sending;

                    if (ev.Event.IsFile)
                    {
                        // The upload runs in the background and sets its own progress and final
                        // state. Until it finishes, the event stays in Sending.
                        Task.Run(async () => await SendFile(p.client, ev, p.asyncOptions))
                            .IgnoreFaulted();
                        // Skips the Sent marking below, because the background upload has not
                        // finished yet.
                        continue;
                    }

                    if (ev.Event.IsJoin)
                        await DispatchJoin(client, ev.Event.Join, p.asyncOptions);
                    else if (ev.Event.IsLeave)
                        await DispatchLeave(client, ev.Event.Leave, p.asyncOptions);
                    else if (ev.Event.IsTyping)
                        await DispatchTyping(client, ev.Event.Typing, p.asyncOptions);
                    else if (ev.Event.IsMessage)
                        await DispatchMessage(client, ev.Event.Message, p.asyncOptions);
                    
                    // Also reached by an event of none of the four kinds, which is then marked
                    // Sent without being sent.
                    ev.SendProgressPercentage = 100;
                    ev.State = SafeZoneMessageEventState.Sent;
                }
                catch (XStanzaErrorException ex)
                {
                    this.With(ex).Error($"Failed to dispatch event: {ev.Event}.");

                    ev.State = SafeZoneMessageEventState.Failed;
                }
                finally
                {
                    // Join, leave and typing wrappers never enter the history, so they are
                    // disposed here. Messages and files stay alive because _events holds them.
                    if (!ev.Event.IsMessage && !ev.Event.IsFile)
                        ev.Dispose();
                }
        }

        public void OnChannelStateChanged(XChannelState value)
        {
            // Only the Open state counts as connected; every other channel state clears the flag.
            IsConnected = value == XChannelState.Open;
        }

        /// <summary>
        /// Keeps additions and retractions in their original order by batching runs of the same
        /// kind and flushing the other list when the kind changes. Example: items A, retract B,
        /// items C. A is processed when B arrives, B is removed when C arrives, and C is processed
        /// after the loop. Events that are not item events are skipped.
        /// </summary>
        public async Task ProcessPubsubEvents([NotNull] ISafeZoneMessageClient client,
            [NotNull] IEnumerable<XPubsubEvent> pubsubEvents, AsyncOptions asyncOptions)
        {
            var serverEvents = new List<XSafeZoneMessageEvent>();
            var removeEvents = new List<XStringId>();
            using var e = pubsubEvents.GetEnumerator();

            while (e.MoveNext())
            {
                var pubsubEvent = e.Current;

                if (!pubsubEvent.IsItems)
                    continue;

                if (pubsubEvent.Items.IsItems)
                {
                    if (!removeEvents.IsEmpty())
                    {
                        RemoveEvents(removeEvents);
                        removeEvents.Clear();
                    }

                    // Each payload is cast directly, so an item with another payload type throws
                    // InvalidCastException.
                    foreach (var item in pubsubEvent.Items.Items)
                        serverEvents.Add((XSafeZoneMessageEvent)item.Payload);
                }
                else if (pubsubEvent.Items.IsRetracts)
                {
                    if (!serverEvents.IsEmpty())
                    {
                        await ProcessServerEventsAsync(client, serverEvents, asyncOptions);
                        serverEvents.Clear();
                    }

                    removeEvents.AddRange(pubsubEvent.Items.Retracts.Select(x => x.Id));
                }
            }

            // Each branch empties the other list, so after the loop at most one of these lists is
            // non-empty and the order of the two flushes cannot matter.
            if (!removeEvents.IsEmpty())
                RemoveEvents(removeEvents);

            if (!serverEvents.IsEmpty())
                await ProcessServerEventsAsync(client, serverEvents, asyncOptions);
        }

        /// <summary>
        /// Public single-event entry point. It uses the batch path, so history trimming and
        /// notifications still apply.
        /// </summary>
        public Task ProcessServerEventAsync([NotNull] ISafeZoneMessageClient client,
            [NotNull] XSafeZoneMessageEvent ev, AsyncOptions asyncOptions)
        {
            return ProcessServerEventsAsync(client, new[] {ev}, asyncOptions);
        }

        /// <summary>
        /// Classifies one server event. Only alerts, new messages and files, and others' joins and
        /// leaves go into the batch. Typing and status events only update participants. A stanza
        /// error is logged and the event is skipped, so the rest of the batch still runs.
        /// </summary>
        private async Task ProcessServerEventAsync(ISafeZoneMessageClient client,
            XSafeZoneMessageEvent ev, List<SafeZoneMessageEvent> events, AsyncOptions asyncOptions)
        {
            try
            {
                if (ev.IsAlertState)
                {
                    events.Add(new SafeZoneMessageEvent(ev, _participants.System, SafeZoneMessageEventState.Received));
                }
                else if (ev.IsTyping)
                {
                    var typing = ev.Typing;

                    await _participants.EnsureParticipantAsync(client, typing.ParticipantId, asyncOptions);
                    // Falls back to the envelope timestamp when the typing payload has none.
                    _participants.OnTypingEvent(typing.ParticipantId, typing.Timestamp ?? ev.Timestamp.Value);
                }
                else if (ev.IsStatus)
                {
                    var status = ev.Status;

                    await _participants.EnsureParticipantAsync(client, status.ParticipantId, asyncOptions);
                    _participants.OnStatusEvent(status.ParticipantId, ev.Timestamp.Value, status.Status);
                }
                else if (ev.IsMessage)
                {
                    var message = ev.Message;
                    ISafeZoneMessageParticipant from;

                    // Own echo: the local entry already in the history takes the server event. No
                    // new entry is added, and OnMessageEvent is not called for it.
                    if (ImmutableInterlocked.TryRemove(ref _clientEvents, message.Timestamp.Value, out var clientEvent))
                    {
                        clientEvent.Event = ev;
                    }
                    else
                    {
                        var p = await _participants.GetOrAddParticipantAsync(client, message.ParticipantId, asyncOptions);
                        from = p;
                        var messageEvent = new SafeZoneMessageEvent(ev, from, SafeZoneMessageEventState.Received);

                        // Skips duplicates already in the history or earlier in this batch, using
                        // SafeZoneMessageEvent's equality.
                        if (!_events.Concat(events).Contains(messageEvent))
                        {
                            _participants.OnMessageEvent(message.ParticipantId, message.Timestamp.Value);
                            events.Add(messageEvent);
                        }
                    }
                }
                else if (ev.IsFile)
                {
                    var file = ev.File;
                    ISafeZoneMessageParticipant from;

                    // Same echo matching as for messages, keyed by the file's timestamp.
                    if (ImmutableInterlocked.TryRemove(ref _clientEvents, file.Timestamp.Value, out var clientEvent))
                    {
                        clientEvent.Event = ev;
                    }
                    else
                    {
                        var p = await _participants.GetOrAddParticipantAsync(client, file.ParticipantId, asyncOptions);
                        from = p;
                        var messageEvent = new SafeZoneMessageEvent(ev, from, SafeZoneMessageEventState.Received);

                        if (!_events.Concat(events).Contains(messageEvent))
                        {
                            _participants.OnMessageEvent(file.ParticipantId, file.Timestamp.Value);
                            events.Add(messageEvent);
                        }
                    }
                }
                else if (ev.IsJoin)
                {
                    var join = ev.Join;
                    var p = await _participants.GetOrAddParticipantAsync(client, join.ParticipantId, asyncOptions);

                    _participants.OnJoinEvent(join.ParticipantId, ev.Timestamp.Value);

                    // Joins by the user or the system participant still update participant state
                    // but are not shown.
                    if (!p.IsMe && !p.IsSystem)
                        events.Add(new SafeZoneMessageEvent(ev, p, SafeZoneMessageEventState.Received));
                }
                else if (ev.IsLeave)
                {
                    var leave = ev.Leave;
                    var p = await _participants.GetOrAddParticipantAsync(client, leave.ParticipantId, asyncOptions);

                    _participants.OnLeaveEvent(leave.ParticipantId, ev.Timestamp.Value);

                    // As with joins, leaves by the user or the system participant update state
                    // without a history entry.
                    if (!p.IsMe && !p.IsSystem)
                        events.Add(new SafeZoneMessageEvent(ev, p, SafeZoneMessageEventState.Received));
                }

                // Client entries are visited oldest first. The loop stops at the first one younger
                // than the threshold, so only entries older than one hour stop awaiting their
                // echo; they stay in the history, which disposes them when they leave it.
                foreach (var clientEvent in _clientEvents.OrderBy(x => x.Key))
                {
                    // Worked example: at 12:00 the cutoff is 11:00. An entry at 10:30 is removed,
                    // and one at 11:30 ends the loop.
                    if (clientEvent.Key > Time.UtcNow - OrphanedClientEventThreshold)
                        break;

                    ImmutableInterlocked.TryRemove(ref _clientEvents, clientEvent.Key, out _);
                }
            }
            catch (XStanzaErrorException ex)
            {
                this.With(ex).Error("Failed to process server event.");
            }
        }

        /// <summary>
        /// Processes events one by one into a single batch, then updates the history once and
        /// publishes removals before additions.
        /// </summary>
        public async Task ProcessServerEventsAsync([NotNull] ISafeZoneMessageClient client,
            [NotNull] IEnumerable<XSafeZoneMessageEvent> events, AsyncOptions asyncOptions)
        {
            var addedEvents = new List<SafeZoneMessageEvent>();
            var removedEvents = Enumerable.Empty<ISafeZoneMessageEvent>();

            foreach (var ev in events)
                await ProcessServerEventAsync(client, ev, addedEvents, asyncOptions);

            if (!addedEvents.IsEmpty())
            {
                ImmutableInterlocked.Update(ref _events, x =>
                {
                    // Example: 990 stored plus 20 added gives 10, so the 10 oldest are dropped. A
                    // zero or negative count makes Take return nothing.
                    var overflowCount = x.Count + addedEvents.Count - MaxEventHistory;

                    // Assigned inside the update delegate, which can rerun under contention, so
                    // the final value matches the list that was committed.
                    removedEvents = x.Take(overflowCount);

                    return x.RemoveRange(removedEvents).AddRange(addedEvents);
                });

                // Subscribers see the removed events before they are disposed when the using ends.
                using (removedEvents.ForEach())
                    _eventsRemoved.OnNext(removedEvents);

                _eventsAdded.OnNext(addedEvents);
            }
        }

        /// <summary>
        /// Wraps the event with the user as sender in the Queued state. Messages and files are
        /// shown at once and tracked for echo matching; join, leave and typing events are only
        /// queued.
        /// </summary>
        private void QueueEvent(XSafeZoneMessageEvent ev)
        {
            var ev2 = new SafeZoneMessageEvent(ev, _participants.Me, SafeZoneMessageEventState.Queued);

            ImmutableInterlocked.Enqueue(ref _queuedEvents, ev2);

            if (ev.IsMessage || ev.IsFile)
            {
                // TryAdd fails when another pending entry has the same timestamp, and then this
                // event is not tracked for echo matching.
                if (ev.IsMessage)
                    ImmutableInterlocked.TryAdd(ref _clientEvents, ev.Message.Timestamp.Value, ev2);

                if (ev.IsFile)
                    ImmutableInterlocked.TryAdd(ref _clientEvents, ev.File.Timestamp.Value, ev2);

                ImmutableInterlocked.Update(ref _events, x => x.Add(ev2));
                _eventsAdded.OnNext(new[] {ev2});
            }
        }

        public void QueueFile(Uri localFileUri, string mediaType)
        {
            // The timestamp set here is both the echo-matching key and the timestamp sent with the
            // upload.
            QueueEvent(XFragment<XSafeZoneMessageEvent>.Build.File(new XSafeZoneMessageFile
            {
                SafeZoneId = SafeZoneId,
                RoomId = RoomId,
                Url = localFileUri,
                MediaType = mediaType,
                Timestamp = Time.UtcNow
            }));
        }


        public void QueueJoin()
        {
            QueueEvent(XFragment<XSafeZoneMessageEvent>.Build.Join(
                XFragment<XSafeZoneMessageJoin>.Build.Join(SafeZoneId, RoomId)));
        }

        public void QueueLeave()
        {
            QueueEvent(XFragment<XSafeZoneMessageEvent>.Build.Leave(
                XFragment<XSafeZoneMessageLeave>.Build.Leave(SafeZoneId, RoomId)));
        }

        public void QueueMessage([NotEmpty] string text)
        {
            QueueEvent(XFragment<XSafeZoneMessageEvent>.Build.Message(
                XFragment<XSafeZoneMessage>.Build.Send(SafeZoneId, RoomId, text)));
        }

        /// <summary>
        /// Puts the same instance back in the queue without touching the history or the pending
        /// echoes. The cast requires the concrete SafeZoneMessageEvent type.
        /// </summary>
        public void QueueRetry(
            [IsTypeOf(typeof(SafeZoneMessageEvent))] ISafeZoneMessageEvent ev)
        {
            ImmutableInterlocked.Enqueue(ref _queuedEvents, (SafeZoneMessageEvent) ev);
        }

        public void QueueTyping()
        {
            // The check and the update share the lock, so two concurrent calls cannot both pass.
            // Example: calls at 0s, 2s and 3.5s queue only the first and the third.
            lock (_syncRoot)
            {
                if (Time.UtcNow - _lastTypingEvent < MinTimeBetweenOutgoingTypingEvents)
                    return;

                _lastTypingEvent = Time.UtcNow;
            }

            QueueEvent(XFragment<XSafeZoneMessageEvent>.Build.Typing(
                XFragment<XSafeZoneMessageTyping>.Build.Typing(SafeZoneId, RoomId)));
        }

        /// <summary>
        /// Removes the history entries whose pubsub id matches a retracted id, and skips ids that
        /// match nothing. A notification goes out only when something was removed, and the removed
        /// entries are disposed afterwards.
        /// </summary>
        private void RemoveEvents(IEnumerable<XStringId> pubsubIds)
        {
            var eventsRemoved = new List<ISafeZoneMessageEvent>();

            ImmutableInterlocked.Update(ref _events, x =>
            {
                var y = x.ToBuilder();

                foreach (var id in pubsubIds)
                    if (y.TryRemove(i => i.PubsubId == id, out var e))
                        eventsRemoved.Add(e);

                return y.ToImmutable();
            });

            using (eventsRemoved.ForEach())
                if (!eventsRemoved.IsEmpty())
                    _eventsRemoved.OnNext(eventsRemoved);
        }

        /// <summary>
        /// Never throws. An HTTP Conflict counts as already uploaded and ends as Sent. Other HTTP
        /// errors are logged as errors, any other exception is logged as critical, and both end as
        /// Failed.
        /// </summary>
        private async Task SendFile(ISafeZoneMessageClient client, SafeZoneMessageEvent ev, AsyncOptions asyncOptions)
        {
            try
            {
                // Example: position 512 of length 2048 gives 25. An unknown or zero length reports
                // 0.
                var progress = new DelegateProgress<StreamProgress>(x =>
                    ev.SendProgressPercentage = x.Position.HasValue && x.Length.HasValue && x.Length.Value != 0
                        ? (int) (x.Position.Value / (double) x.Length.Value * 100)
                        : 0);

                // The default room's upload call takes no zone or room id.
                if (IsDefaultRoom)
                {
                    await client.SendFileDefaultRoomAsync(ev.Event.File.Url, ev.Event.File.MediaType,
                        ev.Event.File.Timestamp.Value, asyncOptions.With(progress));
                }
                else
                {
                    await client.SendFileAsync(SafeZoneId, RoomId, ev.Event.File.Url, ev.Event.File.MediaType,
                        ev.Event.File.Timestamp.Value, asyncOptions.With(progress));
                }
                ev.SendProgressPercentage = 100;
                ev.State = SafeZoneMessageEventState.Sent;
            }
            catch (HttpException ex)
            {
                if (ex.ResponseStatusCode == HttpStatusCode.Conflict)
                {
                    ev.SendProgressPercentage = 100;
                    ev.State = SafeZoneMessageEventState.Sent;
                    return;
                }

                this.With(ex).Error($"Failed to upload file: {ev.Event}.");
                ev.State = SafeZoneMessageEventState.Failed;
            }
            catch (Exception ex)
            {
                this.With(ex).Critical($"Failed to upload file: {ev.Event}.");
                ev.State = SafeZoneMessageEventState.Failed;
            }
        }

        public IEnumerable<ISafeZoneMessageEvent> SnapshotEvents()
        {
            // Returns the current immutable list. Later changes replace the field, so the caller's
            // snapshot stays as it was.
            return _events;
        }

        public IEnumerable<ISafeZoneMessageParticipant> SnapshotParticipants()
        {
            return _participants.SnapshotParticipants();
        }
    }
}
