/*
 * Plain holder for a device's id, model and manufacturer strings.
 */
namespace SolteLio.SafeZone.Devices.Domain
{
	public class DeviceInformation
	{
		public string Id { get; set; }
		public string Model { get; set; }
		public string Manufacturer { get; set; }
	}
}
