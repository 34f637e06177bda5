/*
 * Runs one SafeZone message room by tying user actions and pubsub traffic to a shared
 * SafeZoneMessageRoomState. Queue calls record work in the state and wake a dispatch task, which
 * sends queued events through the message client. Pubsub events from the room's node are filtered,
 * buffered in a queue task and applied to the state in batches. Read members only forward the
 * state's snapshots, observables and identifiers.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.PublishSubscribe.Application;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events;
using SolteLio.Messaging.Stanzas;
using SolteLio.Diagnostics;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Messages.Domain;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Messages.Application
{
    public class SafeZoneMessageRoom : FaultableObservablePropertyObject, ISafeZoneMessageRoom
    {
        /// <summary>
        /// Passed to QueueTask.StartNew with the batch handler, which receives the queued pubsub
        /// events as an IEnumerable.
        /// </summary>
        private const int MessageBatchSize = 100;

        private readonly EventTask _dispatchTask;

        private readonly QueueTask<XPubsubEvent> _incomingEvents;
        private readonly PubsubSynchronizer _pubsubSynchronizer;
        private readonly SafeZoneMessageRoomSettings _settings;
        private readonly SafeZoneMessageRoomState _state;

        public SafeZoneMessageRoom([NotNull] SafeZoneMessageRoomSettings settings)
        {
            // Later handlers read the message client through _settings, so they use this sealed
            // copy rather than the caller's object.
            _settings = settings.AsSealed();

            _state = new SafeZoneMessageRoomState(
                safeZoneId: settings.SafeZoneId,
                roomId: settings.RoomId,
                userId: settings.UserId);

            // Each _dispatchTask.Set() call in the Queue methods wakes this task to send whatever
            // the state has queued.
            _dispatchTask = EventTask.StartNew(DispatchQueuedEventsAsync);

            _incomingEvents = QueueTask.StartNew<XPubsubEvent>(ProcessPubsubEventsAsync, MessageBatchSize);

            // Starts from a policy that suspends every node and resumes only this room's node on
            // the SafeZone service, so the synchronizer reports just this room's events.
            var policy = PubsubSynchronizerPolicy.SuspendAll
                .Resume(settings.SafeZoneId, SafeZoneMessagePubsub.CreateNodeId(settings.RoomId));

            _pubsubSynchronizer = new PubsubSynchronizer(
                new PubsubSynchronizerSettings(settings.PubsubClient)
                {
                    Policy = policy
                });

            // Subscriptions are made before Start so events raised once syncing begins already
            // have a handler; Disposable owns them and ends them on disposal.
            this.Disposable.Add(
                _pubsubSynchronizer.PubsubEvents
                    .Subscribe(OnPubsubEventReceived)
            );

            this.Disposable.Add(
                settings.MessageClient.SubscribeChannelState(_state.OnChannelStateChanged)
            );

            _pubsubSynchronizer.Start();

            // Hands both clients to Faultable, which backs IsFaulted, OnFaulted and
            // ThrowIfFaulted.
            Faultable.TryFaultWith(settings.PubsubClient);
            Faultable.TryFaultWith(settings.MessageClient);
        }

        protected override void OnDisposing()
        {
            // Nested using statements dispose in reverse order: the dispatch task first, then the
            // event queue, the synchronizer and finally the state the others work on.
            using (_state)
            using (_pubsubSynchronizer)
            using (_incomingEvents)
            using (_dispatchTask)
            {
            }

            base.OnDisposing();
        }

        /// <summary>
        /// Stanza errors are logged as errors and other failures as critical. Cancellation and
        /// ObjectDisposedException are not caught, so they leave the method.
        /// </summary>
        private async Task DispatchQueuedEventsAsync(AsyncOptions asyncOptions)
        {
            try
            {
                await _state.DispatchQueuedEventsAsync(_settings.MessageClient, asyncOptions);
            }
            catch (XStanzaErrorException error)
            {
                this.With(error).Error("Failed to dispatch queued events.");
            }
            catch (Exception ex) when (ex is not (OperationCanceledException or ObjectDisposedException))
            {
                this.With(ex).Critical("Failed to dispatch queued events.");
            }
        }

        private void OnPubsubEventReceived(XMessage message)
        {
            try
            {
                // Events sent from a user account are dropped; only events from other senders
                // reach the queue.
                if (message.From.IsAccount)
                {
                    this.Warning($"Receieved a SafeZone message pubsub event from user account: {message.From}, ignoring.");
                    return;
                }

                // Enqueue can fail once the queue has been disposed, so the
                // ObjectDisposedException is swallowed for events that arrive during teardown.
                _incomingEvents.Enqueue(message.GetPubsubEvent());
            }
            catch (ObjectDisposedException)
            {
                // nop
            }
        }

        /// <summary>
        /// Has the same catch rules as DispatchQueuedEventsAsync. The state applies the whole batch
        /// and may use the message client for follow-up requests.
        /// </summary>
        private async Task ProcessPubsubEventsAsync(
            IEnumerable<XPubsubEvent> pubsubEvents,
            AsyncOptions asyncOptions)
        {
            try
            {
                await _state.ProcessPubsubEvents(
                    _settings.MessageClient,
                    pubsubEvents,
                    asyncOptions);
            }
            catch (XStanzaErrorException error)
            {
                this.With(error).Error("Failed to process events.");
            }
            catch (Exception ex) when (ex is not (OperationCanceledException or ObjectDisposedException))
            {
                this.With(ex).Critical("Failed to process events.");
            }
        }

        #region ISafeZoneMessageRoom Members

        public void QueueFile([Absolute] Uri localFileUri, [NotEmpty] string mediaType)
        {
            // The state is updated before Set, so the woken dispatch task finds the new item. The
            // other Queue methods follow the same order.
            _state.QueueFile(localFileUri, mediaType);
            _dispatchTask.Set();
        }

        public void QueueJoin()
        {
            _state.QueueJoin();
            _dispatchTask.Set();
        }

        public void QueueLeave()
        {
            _state.QueueLeave();
            _dispatchTask.Set();
        }

        public void QueueMessage([NotEmpty] string text)
        {
            _state.QueueMessage(text);
            _dispatchTask.Set();
        }

        public void QueueRetry([NotNull] ISafeZoneMessageEvent ev)
        {
            _state.QueueRetry(ev);
            _dispatchTask.Set();
        }

        public void QueueTyping()
        {
            _state.QueueTyping();
            _dispatchTask.Set();
        }

        public IEnumerable<ISafeZoneMessageEvent> SnapshotEvents()
        {
            return _state.SnapshotEvents();
        }

        public IEnumerable<ISafeZoneMessageParticipant> SnapshotParticipants()
        {
            return _state.SnapshotParticipants();
        }

        public IEnumerable<ISafeZoneMessageParticipant> ActiveParticipants =>
            _state.ActiveParticipants;

        public IObservable<IEnumerable<ISafeZoneMessageEvent>> EventsAdded =>
            _state.EventsAdded;

        public IObservable<IEnumerable<ISafeZoneMessageEvent>> EventsRemoved =>
            _state.EventsRemoved;

        public IObservable<ISafeZoneMessageParticipant> ParticipantJoined =>
            _state.ParticipantJoined;

        public IObservable<ISafeZoneMessageParticipant> ParticipantRemoved =>
            _state.ParticipantRemoved;

        public IObservable<ISafeZoneMessageParticipant> ParticipantTyping =>
            _state.ParticipantTyping;

        public XStringId RoomId => _state.RoomId;
        public XServerId SafeZoneId => _state.SafeZoneId;

        #endregion
    }
}
