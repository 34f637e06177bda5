using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Ntp
{
    /// <summary>
    /// Represents the settings to be used by SNTP clients.
    /// </summary>
    public class SntpClientSettings : Sealable
    {
        private readonly EndPoint[] _serverEndpoints;
        private TimeSpan _maxPollInterval;
        private TimeSpan _maxSynchronizationTime;
        private TimeSpan _minPollInterval;

        public SntpClientSettings(string serverHostname) : this(new[] {serverHostname}) { }

        /// <summary>
        /// The cast selects the sequence overload; without it this call would bind back to this
        /// same params constructor.
        /// </summary>
        public SntpClientSettings(params string[] serverHostnames) : this((IEnumerable<string>) serverHostnames) { }

        public SntpClientSettings([NotEmpty] IEnumerable<string> serverHostnames)
        {
            _maxPollInterval = TimeSpan.FromMinutes(15);
            _maxSynchronizationTime = TimeSpan.FromSeconds(1);
            _minPollInterval = TimeSpan.FromSeconds(15);
            // Hostnames are not resolved here; each becomes a DnsEndPoint on the standard NTP port
            // 123. ToArray runs at once, so a null or empty hostname throws from the DnsEndPoint
            // constructor during construction.
            _serverEndpoints = serverHostnames.Select(x => (EndPoint) new DnsEndPoint(x, 123)).ToArray();
        }

        public SntpClientSettings([NotEmpty] IEnumerable<EndPoint> serverEndpoints)
        {
            // These defaults must match the hostname constructor and the property documentation.
            _maxPollInterval = TimeSpan.FromMinutes(15);
            _maxSynchronizationTime = TimeSpan.FromSeconds(1);
            _minPollInterval = TimeSpan.FromSeconds(15);
            // The sequence is copied into an array so later changes to the caller's sequence do
            // not alter these settings.
            _serverEndpoints = serverEndpoints.ToArray();
        }

        /// <summary>
        /// Gets or sets the maximum poll interval between SNTP requests. The default is 15 minutes.
        /// </summary>
        /// <seealso cref="MinPollInterval"/>
        public TimeSpan MaxPollInterval
        {
            get => _maxPollInterval;
            set => _maxPollInterval = value;
        }

        /// <summary>
        /// Gets or sets the maximum amount of time to wait for server synchronization. The default time is 1 second.
        /// </summary>
        public TimeSpan MaxSynchronizationTime
        {
            get => _maxSynchronizationTime;
            set => _maxSynchronizationTime = value;
        }

        /// <summary>
        /// Gets or sets the minimum poll interval between SNTP requests.  The default is 15 seconds.
        /// </summary>
        /// <seealso cref="MaxPollInterval"/>
        public TimeSpan MinPollInterval
        {
            get => _minPollInterval;
            set => _minPollInterval = value;
        }

        /// <summary>
        /// Gets the list of SNTP servers used with this client.
        /// </summary>
        public IEnumerable<EndPoint> ServerEndpoints => _serverEndpoints;
    }
}
