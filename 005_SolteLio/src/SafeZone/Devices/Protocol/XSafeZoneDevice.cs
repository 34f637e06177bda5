/*
 * A typed view over an XML device element in the devices namespace. It exposes a device's id,
 * model and manufacturer, plus the same three values for its host. Each property reads and writes
 * through the Get and Set helpers inherited from XFragment, keyed by a fixed XName.
 */
namespace SolteLio.SafeZone.Devices.Protocol
{
	using System.Xml.Linq;
	using Messaging;

	public class XSafeZoneDevice : XFragment<XSafeZoneDevice>
	{
		public const string JName = "szdevice_device";

		/// <summary>
		/// Cast comes from XFragment and wraps an existing XElement in this view.
		/// </summary>
		public static explicit operator XSafeZoneDevice(XElement value) { return Cast(value); }

		/// <summary>
		/// These names have no namespace, unlike the element name below. The host- prefixed names
		/// keep host values apart from the device's own values within the same element.
		/// </summary>
		static readonly XName IdName = "id";
		static readonly XName HostIdName = "host-id";
		static readonly XName ModelName = "model";
		static readonly XName HostModelName = "host-model";
		static readonly XName ManufacturerName = "manuf";
		static readonly XName HostManufacturerName = "host-manuf";

		/// <summary>
		/// The element name is qualified by the devices namespace, so an element with the same
		/// local name in another namespace does not match.
		/// </summary>
		public static readonly XName XName = XSafeZoneDeviceNames.Namespace.GetName("device");

		public string Id
		{
			get { return Get<string>(IdName); }
			set { Set<string>(IdName, value); }
		}

		public string HostId
		{
			get { return Get<string>(HostIdName); }
			set { Set<string>(HostIdName, value); }
		}

		public string Model
		{
			get { return Get<string>(ModelName); }
			set { Set<string>(ModelName, value); }
		}

		public string HostModel
		{
			get { return Get<string>(HostModelName); }
			set { Set<string>(HostModelName, value); }
		}

		public string Manufacturer
		{
			get { return Get<string>(ManufacturerName); }
			set { Set<string>(ManufacturerName, value); }
		}

		public string HostManufacturer
		{
			get { return Get<string>(HostManufacturerName); }
			set { Set<string>(HostManufacturerName, value); }
		}
	}
}
