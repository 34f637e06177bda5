/*
 * Keeps the newest pending stream request for each SafeZone and stream id, and sends these
 * requests through the stream client from a background event task. StartOrUpdate and Stop store a
 * request in the entry's atomic reference and signal the task. While the channel is open, the task
 * takes each pending request, sends it, and drops any entry whose stop went through. When the
 * channel reopens, every entry not waiting to stop gets a fresh start request, so active streams
 * are resent.
 */
using SolteLio.Collections.Concurrent;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.Reactive.Subjects;
using SolteLio.SafeZone.Streams.Protocol;
using SolteLio.SafeZone.Streams.Service;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolteLio.SafeZone.Streams.Domain
{
    [HasInheritedAttribute]
    public class SafeZoneStreamAgent : FaultableDisposableObject
    {
        private readonly ISafeZoneStreamClient _streamClient;
        /// <summary>
        /// For each key, the reference holds the request still to be sent, or null once it has been
        /// taken; the parameters are kept so that a start can be rebuilt after reconnecting.
        /// </summary>
        private readonly ConcurrentDictionary<(XServerId safeZoneId, XStringId streamId), (InterlockedReference<XSafeZoneStream> stream, ISafeZoneStreamParameters parameters)> _streams;
        private readonly EventTask _dispatchPendingStreamsTask;

        private readonly WeakSubject<XSafeZoneStreamChangeset> _streamChangesetReceived;

        public SafeZoneStreamAgent([NotNull] ISafeZoneStreamClient streamClient)
        {
            _streams = new ConcurrentDictionary<(XServerId safeZoneId, XStringId streamId), (InterlockedReference<XSafeZoneStream> stream, ISafeZoneStreamParameters)>();
            _streamChangesetReceived = new WeakSubject<XSafeZoneStreamChangeset>();

            _streamClient = streamClient;
            // Both subscriptions go into Disposable so they end with this agent, and incoming
            // changesets are forwarded to the weak subject.
            Disposable.Add(streamClient.SubscribeChannelState(OnChannelStateChanged));
            Disposable.Add(streamClient.SubscribeChangesets(_streamChangesetReceived.OnNext));

            _dispatchPendingStreamsTask = EventTask.StartNew(DispatchPendingStreamsAsync, faultable: Faultable);
        }

        protected override void OnDisposing()
        {
            // The nested usings dispose the dispatch task first and the subject second.
            using (_streamChangesetReceived)
            using (_dispatchPendingStreamsTask)
            {
            }

            base.OnDisposing();
        }

        public IObservable<XSafeZoneStreamChangeset> StreamChangesetReceived => _streamChangesetReceived.Subscriber;

        public void StartOrUpdate([NotNull] XServerId safeZoneId,
                                  [NotNull] XStringId streamId,
                                  [NotNull] ISafeZoneStreamParameters parameters)
        {
            var stream = XSafeZoneStream.Build.StartUpdate(safeZoneId, streamId, parameters);

            // An existing key keeps its reference and swaps in the new request, so a dispatch pass
            // that already took the old request finds this one on its next run; the tuple is a
            // copy, so the new parameters take effect only because it is returned.
            _streams.AddOrUpdate((safeZoneId, streamId),
                (_) => (new InterlockedReference<XSafeZoneStream>(stream), parameters),
                (_, currentStream) =>
                {
                    currentStream.parameters = parameters;
                    currentStream.stream.Exchange(stream);
                    return currentStream;
                });

            _dispatchPendingStreamsTask.Set();
        }

        public void Stop([NotNull] XServerId safeZoneId,
                         [NotNull] XStringId streamId)
        {
            // Unknown keys are ignored and nothing is signalled; for a known key, any pending
            // request is replaced by a stop.
            if (_streams.TryGetValue((safeZoneId, streamId), out var stream))
            {
                stream.stream.Exchange(XSafeZoneStream.Build.Stop(safeZoneId, streamId));
                _dispatchPendingStreamsTask.Set();
            }
        }

        private async Task DispatchPendingStreamsAsync(AsyncOptions asyncOptions)
        {
            // While the channel is not open nothing is taken, so pending requests wait for a later
            // signal such as the one sent on reconnect.
            if (_streamClient.ChannelState == XChannelState.Open)
            {
                foreach (var kv in _streams)
                {
                    var key = kv.Key;
                    var safeZoneId = key.safeZoneId;
                    var streamId = key.streamId;
                    var stream = kv.Value.stream;

                    // Exchange(null) takes the request atomically, so a request stored
                    // concurrently stays in place for the next pass.
                    var pendingStream = stream.Exchange(null);
                    if (pendingStream != null)
                    {
                        try
                        {
                            await _streamClient.StreamAsync(pendingStream, asyncOptions);

                            if (pendingStream.Stop && stream.Value == null)
                            {
                                // The entry is dropped only after the stop was sent without error
                                // and no newer request was queued meanwhile; a failed stop is
                                // logged and the entry stays.
                                _streams.Remove(kv.Key);
                            }
                        }
                        catch (XStanzaErrorException e)
                        {
                            // Only stanza errors are caught and logged; the request was already
                            // taken, so this pass does not resend it.
                            Tracer.For(this)
                                  .With(e)
                                  .Error($"Failed to send stream request with id '{streamId}' in safezone '{safeZoneId}'.");
                        }
                    }
                }
            }
        }

        private void OnChannelStateChanged(XChannelState state)
        {
            if (state == XChannelState.Open)
            {
                // The client connection has been reestablished.
                // Update the state of the dirty streams.
                foreach (var kv in _streams)
                {
                    var key = kv.Key;
                    var safeZoneId = key.safeZoneId;
                    var streamId = key.streamId;
                    var stream = kv.Value.stream;
                    var parameters = kv.Value.parameters;

                    // A pending stop that was never sent is dropped together with its entry; an
                    // entry with no pending request or a pending start gets a new start built from
                    // its stored parameters.
                    if (stream.Value?.Stop ?? false)
                    {
                        _streams.Remove(kv.Key);
                    }
                    else
                    {
                        // Mark the stream as dirty.
                        stream.Exchange(XSafeZoneStream.Build.StartUpdate(safeZoneId, streamId, parameters));
                    }
                }
            }

            _dispatchPendingStreamsTask.Set();
        }
    }
}
