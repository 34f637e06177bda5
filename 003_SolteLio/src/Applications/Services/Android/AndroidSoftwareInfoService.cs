using Android.App;
using Android.OS;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// What runs where: the device, Android and its release, and this app (label, package and
	/// version). The software id is the package on this device, so each device's bundle of the same
	/// user stands apart.
	/// </summary>
	public class AndroidSoftwareInfoService : Service, ISoftwareInfoService
	{
		[Preserve]
		public AndroidSoftwareInfoService()
		{ }

		public string Hardware => $"{Build.Manufacturer} {Build.Model}";

		public string OperatingSystem => "Android";

		public string OperatingSystemVersion => Build.VERSION.Release;

		public string Software => Application.Context.PackageManager.GetApplicationLabel(Application.Context.ApplicationInfo)?.ToString();

		public string SoftwareId => $"{Application.Context.PackageName}.{VendorIdProvider.GetVendorId(Application.Context)}";

		public string SoftwareVersion => Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0).VersionName;
	}
}
