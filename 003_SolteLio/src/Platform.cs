/*
 * Wires Android implementations into the library's platform hooks. A static constructor assigns
 * dispatchers, the main synchronization context, a timestamp source, certificate chain and RSA key
 * lookups, network-interface enumeration and carrier info providers. Calling the empty Initialize
 * is what triggers that constructor, since C# runs a static constructor before the first member
 * access. The nested network-interface class adapts Java network interfaces to the .NET
 * NetworkInterface API, inferring the interface type from flags and name fragments.
 */
using System;
using static System.Array;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Android.OS;
using SolteLio;
using SolteLio.OS;
using SolteLio.Security;
using SolteLio.Security.Cryptography.X509Certificates;
using SolteLio.Threading;
using Dispatchers = SolteLio.Threading.Dispatchers;

namespace SolteLio
{
    public static class Platform
    {
        static Platform()
        {
            Dispatchers.Main = LooperDispatcher.Main;
            Dispatchers.CurrentFunction = () => LooperDispatcher.Current;

            // Captures the synchronization context of whichever thread first touches Platform, so
            // call Initialize from the main thread if Main should be the UI context.
            Threading.SynchronizationContexts.Main = System.Threading.SynchronizationContext.Current;

            TimePoint.GlobalGetTimestampFunction = () => SystemClockEx.ElapsedRealtime.Ticks;

            X509ChainEx.GetCertificateChainFunction = KeyStoreEx.GetCertificateChain;

            X509Certificate2Ex.GetRSAPublicKeyFunction = cert => cert.PublicKey.GetRSAPublicKey();

            Net.NetworkInterfaceEx.GetAllNetworkInterfacesFunction = AndroidNetworkInterface.GetAllNetworkInterfaces;

            Telephony.CarrierInfo.CurrentFunction = () => Telephony.AndroidCarrierInfo.Current;
            Telephony.CarrierInfo.HomeFunction = () => Telephony.AndroidCarrierInfo.Home;
        }

        /// <summary>
        /// Has no body; calling it only forces the static constructor above to run once.
        /// </summary>
        public static void Initialize()
        {
        }

        private class AndroidNetworkInterface : NetworkInterface
        {
            private readonly Java.Net.NetworkInterface _iface;

            /// <summary>
            /// Returns an empty array when Java reports no interfaces; otherwise copies the Java
            /// enumeration into a list and wraps each entry.
            /// </summary>
            public static NetworkInterface[] GetAllNetworkInterfaces()
            {
                var ifaces = Java.Net.NetworkInterface.NetworkInterfaces;

                if (ifaces == null)
                {
                    return Empty<NetworkInterface>();
                }

                var list = new List<NetworkInterface>();

                foreach (var obj in Java.Util.Collections.List(ifaces))
                {
                    list.Add(new AndroidNetworkInterface((Java.Net.NetworkInterface)obj));
                }

                return list.ToArray();
            }

            public AndroidNetworkInterface(Java.Net.NetworkInterface iface)
            {
                _iface = iface;
            }

            public override string Id => _iface.Name;
            public override string Name => _iface.DisplayName;
            public override bool SupportsMulticast => _iface.SupportsMulticast();
            public override OperationalStatus OperationalStatus => _iface.IsUp ? OperationalStatus.Up : OperationalStatus.Down;
            /// <summary>
            /// Checks run in order and the first match wins, with flags tested before names: a name
            /// such as p2p-wlan0-0 is reported as Ppp, not Wireless80211, and a name with none of
            /// the fragments gives Unknown.
            /// </summary>
            public override NetworkInterfaceType NetworkInterfaceType
            {
                get
                {
                    if (_iface.IsLoopback || _iface.Name.ContainsOrdinal("dummy"))
                    {
                        return NetworkInterfaceType.Loopback;
                    }
                    if (_iface.IsPointToPoint || _iface.Name.ContainsOrdinal("p2p"))
                    {
                        return NetworkInterfaceType.Ppp;
                    }
                    if (_iface.Name.ContainsOrdinal("wlan"))
                    {
                        return NetworkInterfaceType.Wireless80211;
                    }
                    if (_iface.Name.ContainsOrdinal("eth"))
                    {
                        return NetworkInterfaceType.Ethernet;
                    }

                    return NetworkInterfaceType.Unknown;
                }
            }

            /// <summary>
            /// Answers only IPv4 and IPv6; any other component, or an interface with no addresses,
            /// yields false. It returns on the first address that matches the requested family.
            /// </summary>
            public override bool Supports(NetworkInterfaceComponent networkInterfaceComponent)
            {
                foreach (var addr in _iface.InterfaceAddresses)
                {
                    // "Broadcast" is presence or absence of IpV4, let's hope
                    if (addr.Broadcast != null)
                    {
                        if (networkInterfaceComponent == NetworkInterfaceComponent.IPv4)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (networkInterfaceComponent == NetworkInterfaceComponent.IPv6)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }
    }
}
