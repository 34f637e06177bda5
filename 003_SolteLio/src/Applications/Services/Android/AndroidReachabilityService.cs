using SolteLio.Net;
using SolteLio.UI;
using Application = Android.App.Application;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// The device's network reachability, as the application context's connectivity manager
	/// reports it; the provider is disposed with the service.
	/// </summary>
	public class AndroidReachabilityService : Service, IReachabilityService
	{
		[Preserve]
		public AndroidReachabilityService()
		{
			Provider = new AndroidReachabilityProvider(Application.Context);
			Disposable.Add(Provider);
		}

		public IReachabilityProvider Provider { get; }
	}
}
