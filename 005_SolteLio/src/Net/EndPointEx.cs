using System.Net;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net
{
    public static class EndPointEx
    {
        /// <summary>
        /// Parses "address:port" as an <see cref="IPEndPoint"/>, else "host:port" as a
        /// <see cref="DnsEndPoint"/>; a missing port fails.
        /// </summary>
        public static bool TryParse([NotNull] string value, out EndPoint endPoint)
        {
            if (IPEndPoint.TryParse(value, out var ipEndPoint) && ipEndPoint.Port != 0)
            {
                endPoint = ipEndPoint;
                return true;
            }

            if (DnsEndpointParser.TryParse(value, out var dnsEndPoint))
            {
                endPoint = dnsEndPoint;
                return true;
            }

            endPoint = null;
            return false;
        }
    }
}
