namespace SolteLio.Messaging.Modules.PublishSubscribe.Application
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Channels;
    using Protocol;
    using Protocol.Events;
    using Reactive.Subjects;
    using Stanzas;
    using Threading.Tasks;

    /// <summary>
    /// Keeps the pubsub event streams of a client in step with a policy. Each time the channel opens
    /// it asks the server which nodes have events (resume notify); the server answers with a resume
    /// event per node, and each node is then resumed from the last version seen here, or suspended,
    /// as the policy says. Events of nodes that are not suspended are passed on through
    /// <see cref="PubsubEvents"/>.
    /// </summary>
    public sealed class PubsubSynchronizer : FaultableDisposableObject
    {
        private readonly WeakSubject<XMessage> _pubsubEvents = new WeakSubject<XMessage>();
        private readonly PubsubSynchronizerSettings _settings;
        private readonly object _syncRoot = new object();

        /// <summary>
        /// The last version seen of each node, by service and node; a node is known once the server
        /// has named it in any event.
        /// </summary>
        private readonly Dictionary<(XServerId ServiceId, XStringId NodeId), string> _versions = new Dictionary<(XServerId, XStringId), string>();

        private PubsubSynchronizerPolicy _policy;

        public PubsubSynchronizer(PubsubSynchronizerSettings settings)
        {
            _settings = settings.AsSealed();
            _policy = settings.Policy;
        }

        public IObservable<XMessage> PubsubEvents => _pubsubEvents.Subscriber;

        public void SetPolicy(PubsubSynchronizerPolicy policy)
        {
            ThrowIfDisposed();

            PubsubSynchronizerPolicy oldPolicy;
            KeyValuePair<(XServerId ServiceId, XStringId NodeId), string>[] nodes;
            lock (_syncRoot)
            {
                oldPolicy = _policy;
                _policy = policy ?? PubsubSynchronizerPolicy.ResumeAll;
                nodes = _versions.ToArray();
            }

            // Only the nodes whose state the new policy changes are told to the server.
            if (_settings.Client.ChannelState == XChannelState.Open)
                foreach (var node in nodes)
                {
                    var isSuspended = _policy.IsSuspended(node.Key.ServiceId, node.Key.NodeId);
                    if (isSuspended != oldPolicy.IsSuspended(node.Key.ServiceId, node.Key.NodeId))
                        Run(ApplyAsync(node.Key.ServiceId, node.Key.NodeId, node.Value, isSuspended));
                }
        }

        public void Start()
        {
            ThrowIfDisposed();

            Disposable.Add(_settings.Client.SubscribeEventMessages(OnEventMessage));
            Disposable.Add(_settings.Client.SubscribeChannelState(OnChannelStateChanged));
            Faultable.TryFaultWith(_settings.Client);

            if (_settings.Client.ChannelState == XChannelState.Open)
                OnChannelStateChanged(XChannelState.Open);
        }

        protected override void OnDisposing()
        {
            using (_pubsubEvents)
            {
            }

            base.OnDisposing();
        }

        private Task ApplyAsync(XServerId serviceId, XStringId nodeId, string version, bool isSuspended)
        {
            return isSuspended
                ? _settings.Client.SuspendEventsAsync(serviceId, new XPubsubSuspend { NodeId = nodeId }, AsyncOptions.None)
                : _settings.Client.ResumeEventsAsync(serviceId, new XPubsubResume { NodeId = nodeId, Version = version }, AsyncOptions.None);
        }

        private void OnChannelStateChanged(XChannelState state)
        {
            if (state == XChannelState.Open)
                Run(_settings.Client.ResumeNotifyAsync(new XPubsubResume(), AsyncOptions.None));
        }

        private void OnEventMessage(XMessage message)
        {
            var pubsubEvent = message.GetPubsubEvent();
            var serviceId = pubsubEvent.ServiceId ?? message.FromServer;
            var nodeId = pubsubEvent.NodeId;

            PubsubSynchronizerPolicy policy;
            string version;
            lock (_syncRoot)
            {
                policy = _policy;
                var key = (serviceId, nodeId);
                _versions.TryGetValue(key, out version);

                // A resume event names the node without moving its version; the server's version
                // is kept only for a node not seen before.
                version = pubsubEvent.IsResume ? version ?? pubsubEvent.Resume.Version : pubsubEvent.Version ?? version;
                _versions[key] = version;
            }

            var isSuspended = policy.IsSuspended(serviceId, nodeId);
            if (pubsubEvent.IsResume)
                Run(ApplyAsync(serviceId, nodeId, version, isSuspended));
            else if (!isSuspended)
                _pubsubEvents.OnNext(message);
        }

        /// <summary>
        /// A failed request to the server faults the synchronizer.
        /// </summary>
        private async void Run(Task task)
        {
            try
            {
                await task;
            }
            catch (Exception exception)
            {
                Faultable.TryFault(exception);
            }
        }
    }
}
