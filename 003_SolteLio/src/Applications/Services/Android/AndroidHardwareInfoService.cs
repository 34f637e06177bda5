/*
 * Reports the device's identity from Android: a vendor ID looked up through the application
 * context, plus the build's model and manufacturer strings.
 */
using Android.App;
using Android.OS;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidHardwareInfoService : Service, IHardwareInfoService
	{
		[Preserve]
		public AndroidHardwareInfoService()
		{ }

		public string DeviceId
		{
			get { return VendorIdProvider.GetVendorId(Application.Context); }
		}

		public string Model
		{
			get { return Build.Model; }
		}

		public string Manufacturer
		{
			get { return Build.Manufacturer; }
		}
	}
}
