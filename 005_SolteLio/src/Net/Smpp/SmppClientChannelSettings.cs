/*
 * Holds the remote DNS endpoint a client channel connects to and whether TLS wraps the connection,
 * which is on by default.
 */
using System.Net;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Smpp
{
    public class SmppClientChannelSettings : SmppChannelSettings
    {
        public SmppClientChannelSettings([NotNull] DnsEndPoint remoteEndpoint)
        {
            RemoteEndpoint   = remoteEndpoint;
            IsTlsEnabled     = true;
        }

        public bool             IsTlsEnabled   { get; set; }
        public DnsEndPoint      RemoteEndpoint { get; }
    }
}
