using SolteLio.Security;
using SolteLio.Telephony;
using SolteLio.UI;
using Application = Android.App.Application;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Places calls through the application context's telephony provider; the provider is disposed
	/// with the service.
	/// </summary>
	public class AndroidTelephonyService : TelephonyService
	{
		[Preserve]
		public AndroidTelephonyService()
		{
			Provider = new AndroidTelephonyProvider(Application.Context);
			Disposable.Add(Provider);
		}

		public override ITelephonyProvider Provider { get; }
	}
}
