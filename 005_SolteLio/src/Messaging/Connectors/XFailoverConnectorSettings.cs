/*
 * Holds the configuration a failover connector takes: a connector sequence fixed at construction,
 * plus a counters object and a wait strategy that can be replaced and start as a fresh
 * XFailoverConnectorCounters and WaitStrategy.None.
 */
using System.Collections.Generic;
using SolteLio.Threading;

namespace SolteLio.Messaging.Connectors
{
    using PostSharp.Patterns.Contracts;

    public class XFailoverConnectorSettings : XSettings
    {
        public XFailoverConnectorSettings([NotNull] IEnumerable<IXConnector> connectors)
        {
            Connectors = connectors;
        }

        /// <summary>
        /// The cast makes this call bind to the IEnumerable constructor. Passing the array
        /// unchanged would select this params constructor again and call itself.
        /// </summary>
        public XFailoverConnectorSettings(params IXConnector[] connectors) : this((IEnumerable<IXConnector>) connectors)
        {
        }

        public IEnumerable<IXConnector> Connectors { get; }

        private XFailoverConnectorCounters _counters = new XFailoverConnectorCounters();
        [NotNull]
        public XFailoverConnectorCounters Counters
        {
            get { return _counters; }
            set { _counters = value; }
        }

        private IWaitStrategy _waitStrategy = SolteLio.Threading.WaitStrategy.None;

        [NotNull]
        public IWaitStrategy WaitStrategy
        {
            get { return _waitStrategy; }
            set { _waitStrategy = value; }
        }
    }
}
