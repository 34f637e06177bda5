/*
 * Settings subclass carrying a sequence of discoverers that is set once in the constructor and has
 * no setter.
 */
using PostSharp.Patterns.Contracts;
using System.Collections.Generic;

namespace SolteLio.SafeZone.AlertDevices
{
    public class SafeZoneAlertDeviceManagerSettings : Settings
    {
        /// <summary>
        /// PostSharp's NotNull contract rejects a null sequence, but an empty one is accepted.
        /// </summary>
        public SafeZoneAlertDeviceManagerSettings([NotNull] IEnumerable<ISafeZoneAlertDeviceDiscoverer> discoverers)
        {
            Discoverers = discoverers;
        }

        public IEnumerable<ISafeZoneAlertDeviceDiscoverer> Discoverers { get;  } 
    }
}
