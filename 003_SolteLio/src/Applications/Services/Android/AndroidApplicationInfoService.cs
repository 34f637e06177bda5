using SolteLio.UI;
using Application = Android.App.Application;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// The app as the package manager names it: its label and its package name.
	/// </summary>
	public class AndroidApplicationInfoService : Service, IApplicationInfoService
	{
		[Preserve]
		public AndroidApplicationInfoService()
		{ }

		public string DisplayName => Application.Context.PackageManager.GetApplicationLabel(Application.Context.ApplicationInfo)?.ToString();

		public string Id => Application.Context.PackageName;
	}
}
