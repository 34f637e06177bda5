/*
 * Turns a DNS host-and-port endpoint into IP endpoints, synchronously or asynchronously, pairing
 * each address from the host lookup with the endpoint's port. Both paths cast the input to
 * DnsEndPoint, relying on the AssignableTo contract to keep other endpoint types out.
 */
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;

namespace SolteLio.Net
{
    public class DnsEndPointResolver: IEndPointResolver
    {
        public IEnumerable<IPEndPoint> Resolve([AssignableTo(typeof(DnsEndPoint))] EndPoint endpoint)
        {
            var dnsEndpoint = (DnsEndPoint) endpoint;
            // Select is lazy, so the IPEndPoint objects are built only when the caller enumerates
            // the result.
            return  DnsEx.GetHostAddresses(dnsEndpoint.Host).Select(x => new IPEndPoint(x, dnsEndpoint.Port));
        }

        public async Task<IEnumerable<IPEndPoint>> ResolveAsync([AssignableTo(typeof(DnsEndPoint))] EndPoint endpoint, AsyncOptions asyncOptions)
        {
            var dnsEndpoint = (DnsEndPoint) endpoint;
            // Whether the continuation resumes on the captured context is left to the caller's
            // AsyncOptions.
            return (await DnsEx.GetHostAddressesAsync(dnsEndpoint.Host).ConfigureAwait(asyncOptions.ConfigureAwaitOption)).Select(x => new IPEndPoint(x, dnsEndpoint.Port));
        }
    }
}
