using System;
using Android.App;
using Android.Content;
using SolteLio.SafeZone.Users.Protocol;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Opens the app's agreement screens: the view screen takes the address as the intent's data,
	/// the prompt takes the agreement as XML in the "Eula" extra. A prompt opens only while one of
	/// the app's screens is on top and it is not the prompt itself.
	/// </summary>
	public class AndroidEulaService : EulaService
	{
		private readonly AndroidEulaServiceSettings _settings;

		[Preserve]
		public AndroidEulaService([NotNull] AndroidEulaServiceSettings settings)
			: base(settings)
		{
			_settings = settings;
		}

		protected override bool CanOpenEulaPrompt
		{
			get
			{
				var topActivity = _settings.ActivityTrackingService.TopActivity;
				return topActivity != null && topActivity.GetType() != _settings.PromptEulaActivityType;
			}
		}

		protected override void OpenEula([NotNull] Uri url)
		{
			using (var intent = new Intent(Application.Context, _settings.ViewEulaActivityType))
			{
				intent.SetFlags(ActivityFlags.NewTask);
				intent.SetData(global::Android.Net.Uri.Parse(url.ToString()));
				Application.Context.StartActivity(intent);
			}
		}

		protected override void OpenEulaPrompt([NotNull] XSafeZoneUserEula eula)
		{
			using (var intent = new Intent(Application.Context, _settings.PromptEulaActivityType))
			{
				intent.SetFlags(ActivityFlags.NewTask);
				intent.PutExtra("Eula", eula.ToString());
				Application.Context.StartActivity(intent);
			}
		}
	}
}
