/*
 * Holds the server endpoint values that the connector service reads, defaulting to HTTPS on port
 * 443, with both ports bounded to 0 through 65535.
 */
using System;
using SolteLio.Messaging;
using SolteLio.Net;
using SolteLio.UI;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
    public class ConnectorServiceSettings : Settings
    {
        #region Constructors

        [Preserve]
        public ConnectorServiceSettings([NotNull] IReachabilityService reachabilityService)
        {
            ReachabilityService = reachabilityService;
        }

        #endregion


        #region Properties

        [NotEmpty]
        public string HostName { get; set; } = "server.example";

        [Bounded(min: 0, max: 0xffff)]
        public int HttpPort { get; set; } = 443;

        /// <summary>
        /// The connector service compares this with the https and http schemes; any other value
        /// gives a ws scheme with no explicit port.
        /// </summary>
        public string HttpScheme { get; set; } = Uri.UriSchemeHttps;

        public IReachabilityService ReachabilityService { get; }

        [Bounded(min: 0, max: 0xffff)]
        public int TcpPort { get; set; } = XConstants.TcpClientPort;

        #endregion
    }
}
