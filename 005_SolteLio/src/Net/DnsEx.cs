/*
 * Resolves a host name or address to an ordered list of IP addresses, keeping only the families
 * that the machine's active adapters can use. Both resolvers first inspect adapters through
 * GetNetworkInterfaces, then query DNS and build the list in tiers: native IPv6, plain IPv4, then
 * IPv4-mapped IPv6. They throw when nothing remains. GetLocalAddressesAsync instead returns the
 * local host's DNS results unfiltered.
 */
namespace SolteLio.Net
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Net;
    using System.Net.Sockets;
    using System.Net.NetworkInformation;
    using SolteLio.Diagnostics;
    using SolteLio.Linq;
    using PostSharp.Patterns.Contracts;

    public static class DnsEx
    {
        public static IEnumerable<IPAddress> GetHostAddresses([NotNull] string hostNameOrAddress)
        {
            var adapters = GetNetworkInterfaces().ToArray();
            var supportsIPv4 = adapters.Any(x => x.Supports(NetworkInterfaceComponent.IPv4));
            var supportsIPv6 = adapters.Any(x => x.Supports(NetworkInterfaceComponent.IPv6));
            // True only when no adapter qualifies, because GetNetworkInterfaces already drops
            // adapters lacking both families; every family is then let through.
            var defaultsToIPv4 = !supportsIPv6 && !supportsIPv4;
            var addresses = new List<IPAddress>();

            var results = Dns.GetHostAddresses(hostNameOrAddress);
            var foundIPv4 = results.Where(x => x.AddressFamily == AddressFamily.InterNetwork).ToArray();
            var foundIPv6 = results.Where(x => x.AddressFamily == AddressFamily.InterNetworkV6).ToArray();

            if (supportsIPv6 || defaultsToIPv4)
                addresses.AddRange(foundIPv6.Where(ipv6Address => !ipv6Address.IsIPv4MappedToIPv6));

            if (supportsIPv4 || defaultsToIPv4)
                addresses.AddRange(foundIPv4);

            // IPv4-mapped IPv6 addresses go last, after their plain IPv4 forms.
            if (supportsIPv6 || defaultsToIPv4)
                addresses.AddRange(foundIPv6.Where(ipv6Address => ipv6Address.IsIPv4MappedToIPv6));

            // The lookup results are dropped entirely when only an unavailable family was
            // returned, so callers see an unreachable network rather than an empty sequence.
            if (addresses.IsEmpty())
                throw new SocketException((int)SocketError.NetworkUnreachable);

            return addresses.Distinct();
        }

        public static Task<IEnumerable<IPAddress>> GetHostAddressesAsync([NotNull] string hostNameOrAddress)
        {
            return GetHostAddressesAsync(hostNameOrAddress, false);
        }

        /// <summary>
        /// Same tiering as the synchronous version, except that preferIPv4 moves the plain IPv4
        /// tier ahead of native IPv6.
        /// </summary>
        public static async Task<IEnumerable<IPAddress>> GetHostAddressesAsync([NotNull] this string hostNameOrAddress, bool preferIPv4)
        {
            var adapters = GetNetworkInterfaces().ToArray();
            var supportsIPv4 = adapters.Any(x => x.Supports(NetworkInterfaceComponent.IPv4));
            var supportsIPv6 = adapters.Any(x => x.Supports(NetworkInterfaceComponent.IPv6));
            var defaultsToIPv4 = !supportsIPv6 && !supportsIPv4;
            var addresses = new List<IPAddress>();

            var results = await Dns.GetHostAddressesAsync(hostNameOrAddress);
            var foundIPv4 = results.Where(x => x.AddressFamily == AddressFamily.InterNetwork).ToArray();
            var foundIPv6 = results.Where(x => x.AddressFamily == AddressFamily.InterNetworkV6).ToArray();

            if (preferIPv4 && (supportsIPv4 || defaultsToIPv4))
                addresses.AddRange(foundIPv4);

            if (supportsIPv6 || defaultsToIPv4)
                addresses.AddRange(foundIPv6.Where(ipv6Address => !ipv6Address.IsIPv4MappedToIPv6));

            // The two IPv4 conditions are mutually exclusive through preferIPv4, so IPv4 results
            // are added at most once.
            if (!preferIPv4 && (supportsIPv4 || defaultsToIPv4))
                addresses.AddRange(foundIPv4);

            if (supportsIPv6 || defaultsToIPv4)
                addresses.AddRange(foundIPv6.Where(ipv6Address => ipv6Address.IsIPv4MappedToIPv6));

            if (addresses.IsEmpty())
                throw new SocketException((int)SocketError.NetworkUnreachable);

            return addresses.Distinct();
        }

        /// <summary>
        /// No adapter filtering, ordering or empty-result check is applied here.
        /// </summary>
        public static async Task<IEnumerable<IPAddress>> GetLocalAddressesAsync()
        {
            return await Dns.GetHostAddressesAsync(Dns.GetHostName());
        }

        /// <summary>
        /// Counts only adapters that are up, not loopback or tunnel, and carry IPv4 or IPv6.
        /// </summary>
        private static IEnumerable<NetworkInterface> GetNetworkInterfaces()
        {
            return NetworkInterfaceEx.GetAllNetworkInterfaces()
                .Where(iface => iface.OperationalStatus == OperationalStatus.Up &&
                    iface.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    iface.NetworkInterfaceType != NetworkInterfaceType.Tunnel &&
                    (iface.Supports(NetworkInterfaceComponent.IPv4) || iface.Supports(NetworkInterfaceComponent.IPv6)));
        }
    }
}
