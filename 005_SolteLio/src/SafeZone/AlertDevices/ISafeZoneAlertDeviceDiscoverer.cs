/*
 * Finds alert devices. DiscoverAsync and RetrieveAsync each return a collection of
 * ISafeZoneAlertDevice, with AsyncOptions typed to the device, and HasEnabledDevices reports
 * whether enabled ones exist.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;

namespace SolteLio.SafeZone.AlertDevices
{
    [HasInheritedAttribute]
    public interface ISafeZoneAlertDeviceDiscoverer
    {
        bool HasEnabledDevices { get; }

        Task<IEnumerable<ISafeZoneAlertDevice>> DiscoverAsync(AsyncOptions<ISafeZoneAlertDevice> asyncOptions);

        Task<IEnumerable<ISafeZoneAlertDevice>> RetrieveAsync(AsyncOptions<ISafeZoneAlertDevice> asyncOptions);
    }
}
