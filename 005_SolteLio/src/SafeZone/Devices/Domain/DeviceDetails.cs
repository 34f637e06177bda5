/*
 * Pairs the information about a device with the information about its host.
 */
namespace SolteLio.SafeZone.Devices.Domain
{
	public class DeviceDetails
	{
		public DeviceInformation Device { get; set; }
		public DeviceInformation Host { get; set; }
	}
}
