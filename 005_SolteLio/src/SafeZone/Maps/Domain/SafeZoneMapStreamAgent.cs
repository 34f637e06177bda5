/*
 * Keeps one map stream request slot per safe zone and type, and sends the pending requests to the
 * map client from a background dispatch task. StartOrUpdate, Stop and PanZoom each put a new
 * request into a key's slot and then signal the task. The task empties each slot to null and sends
 * what it took. When the channel reopens, every live key gets a fresh start request and keys with
 * a pending stop are dropped. Incoming changesets are passed on to subscribers of
 * MapChangesetReceived.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using SolteLio.Collections;
using SolteLio.Collections.Concurrent;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.Reactive;
using SolteLio.Reactive.Subjects;
using SolteLio.SafeZone.Maps.Protocol;
using SolteLio.SafeZone.Maps.Service;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.Geography;
using SolteLio.Geography.Maps;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Maps.Domain
{
    public class SafeZoneMapStreamAgent : FaultableDisposableObject
    {
        private readonly ISafeZoneMapClient _mapClient;
        /// <summary>
        /// Each value holds the pending request, which is null once taken, together with the last
        /// subtypes and user groups, so PanZoom and reconnects can rebuild a start request.
        /// </summary>
        private readonly ConcurrentDictionary<(XServerId safeZoneId, string type), (InterlockedReference<XSafeZoneMapStream> stream, (IEnumerable<string> subtypes, IEnumerable<XStringId> userGroupIds))> _streams;
        private readonly EventTask _dispatchPendingStreamsTask;
        private readonly WeakSubject<XSafeZoneMapChangeset> _mapChangesetReceived;
        private MapStreamViewport _viewport;

        public SafeZoneMapStreamAgent([NotNull] ISafeZoneMapClient mapClient)
        {
            _streams = new ConcurrentDictionary<(XServerId safeZoneId, string type), (InterlockedReference<XSafeZoneMapStream> stream, (IEnumerable<string> subtypes, IEnumerable<XStringId> userGroupIds))>();
            _mapChangesetReceived = new WeakSubject<XSafeZoneMapChangeset>();
            // The initial viewport spans every longitude between the Web Mercator latitude limits
            // at zoom 0.
            _viewport = new MapStreamViewport(new GeoCoordinates2D(85.05112878, -180), new GeoCoordinates2D(-85.05112878, 180), 0);

            _mapClient = mapClient;
            Disposable.Add(mapClient.SubscribeChannelState(OnChannelStateChanged));
            Disposable.Add(mapClient.SubscribeChangesets(_mapChangesetReceived.OnNext));
            _dispatchPendingStreamsTask = EventTask.StartNew(DispatchPendingStreamsAsync, Faultable);
        }

        protected override void OnDisposing()
        {
            using (_mapChangesetReceived)
            using (_dispatchPendingStreamsTask)
            { }

            base.OnDisposing();
        }

        public IObservable<XSafeZoneMapChangeset> MapChangesetReceived => _mapChangesetReceived.Subscriber;

        public void StartOrUpdate([NotNull] XServerId safeZoneId, [NotNull] string type, [NotNull] IEnumerable<string> subtypes, [NotNull] IEnumerable<XStringId> userGroupIds)
        {
            var stream = XSafeZoneMapStream.Build.StartUpdate(safeZoneId, (XStringId) type, type, _viewport, subtypes, userGroupIds);
            // The tuple is a value type, so the updated copy must be returned for the new filters
            // to be stored. The InterlockedReference is shared, so Exchange overwrites any unsent
            // request: two calls before a dispatch send only the second.
            _streams.AddOrUpdate((safeZoneId, type), _ => (new InterlockedReference<XSafeZoneMapStream>(stream), (subtypes, userGroupIds)), (_, currentStream) =>
            {
                currentStream.Item2 = (subtypes, userGroupIds);
                currentStream.stream.Exchange(stream);
                return currentStream;
            });
            _dispatchPendingStreamsTask.Set();
        }

        public void Stop([NotNull] XServerId safeZoneId, [NotNull] string type)
        {
            if (!_streams.TryGetValue((safeZoneId, type), out var streamData))
                return;
            
            // This replaces any pending start, so a start followed quickly by a stop sends only
            // the stop. The key stays until that stop is sent.
            streamData.stream.Exchange(XSafeZoneMapStream.Build.Stop(safeZoneId, (XStringId) type));
            _dispatchPendingStreamsTask.Set();
        }

        public void PanZoom([NotNull] MapStreamViewport viewport)
        {
            // An unchanged viewport queues nothing.
            if (_viewport == viewport)
                return;

            _viewport = viewport;
            foreach (var streamDatum in _streams)
            {
                var (safeZoneId, type) = streamDatum.Key;
                var (stream, (subtypes, userGroupIds)) = streamDatum.Value;

                // A pending stop is kept rather than turned back into a start with the new
                // viewport.
                if (stream.Value?.Stop == true)
                    continue;

                stream.Exchange(XSafeZoneMapStream.Build.StartUpdate(safeZoneId, (XStringId)type, type, _viewport, subtypes, userGroupIds));
            }
            _dispatchPendingStreamsTask.Set();
        }

        private async Task DispatchPendingStreamsAsync(AsyncOptions asyncOptions)
        {
            // While the channel is closed, requests stay in their slots; OnChannelStateChanged
            // signals again on reopen.
            if (_mapClient.ChannelState != XChannelState.Open)
                return;

            foreach (var streamDatum in _streams)
            {
                var (safeZoneId, type) = streamDatum.Key;
                var (stream, (subtypes, userGroupIds)) = streamDatum.Value;
                // Swapping in null means a request queued during the await below stays in the slot
                // for the next pass.
                var streamToSend = stream.Exchange(null);
                if (streamToSend == null)
                    continue;

                try
                {
                    await _mapClient.StreamAsync(streamToSend, asyncOptions);
                    // The key is removed only if the stop was sent and nothing was queued
                    // meanwhile, so a StartOrUpdate during the send keeps it.
                    if (streamToSend.Stop && stream.Value == null)
                        _streams.Remove(streamDatum.Key);
                }
                catch (XStanzaErrorException e)
                {
                    // A rejected request is only logged and not retried; the slot stays empty
                    // until another change. Other exceptions are not caught here.
                    Tracer.For(this).With(e).Error($"Failed to send stream request with id '{type}' in safezone '{safeZoneId}'.");
                }
            }
        }

        private void OnChannelStateChanged(XChannelState state)
        {
            if (state == XChannelState.Open)
            {
                foreach (var streamDatum in _streams)
                {
                    var (safeZoneId, type) = streamDatum.Key;
                    var (stream, (subtypes, userGroupIds)) = streamDatum.Value;

                    if (stream.Value?.Stop == true)
                    {
                        // On reconnect a stop that was never sent is dropped together with its
                        // key.
                        _streams.Remove(streamDatum.Key);
                        continue;
                    }

                    // Every other key, including ones already sent, is restarted with the current
                    // viewport so the reopened channel is subscribed again.
                    stream.Exchange(XSafeZoneMapStream.Build.StartUpdate(safeZoneId, (XStringId)type, type, _viewport, subtypes, userGroupIds));
                }
            }
            // The task is signalled on every state change, but dispatch returns at once unless the
            // channel is open.
            _dispatchPendingStreamsTask.Set();
        }
    }
}
