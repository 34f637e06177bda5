using System;
using Android.App;
using Android.Content;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidBackgroundNotificationServiceSettings : Settings
	{
		[Preserve]
		public AndroidBackgroundNotificationServiceSettings(
			[NotNull] Type serviceType,
			[NotNull] IForegroundService foregroundService)
		{
			ServiceType = serviceType;
			ForegroundService = foregroundService;
		}

		[Preserve]
		public AndroidBackgroundNotificationServiceSettings(
			[NotNull] Type serviceType,
			[NotNull] Intent notificationTouchIntent,
			int iconResourceId,
			[NotNull] IForegroundService foregroundService)
			: this(serviceType, foregroundService)
		{
			NotificationTouchIntent = notificationTouchIntent;
			IconResourceId = iconResourceId;
		}

		/// <summary>
		/// The app's AndroidBackgroundAndroidService, started in the foreground to show the
		/// notification.
		/// </summary>
		public Type ServiceType { get; }
		public Intent NotificationTouchIntent { get; }
		public int IconResourceId { get; }
		public IForegroundService ForegroundService { get; }
	}

	/// <summary>
	/// Shows the ongoing notification of the app's background work through its foreground Android
	/// service. Android only lets a foreground service start while the app is in the foreground, so
	/// a start asked for in the background waits until the app comes back.
	/// </summary>
	public class AndroidBackgroundNotificationService : Service
	{
		private readonly AndroidBackgroundNotificationServiceSettings _settings;
		private Intent _pending;

		[Preserve]
		public AndroidBackgroundNotificationService([NotNull] AndroidBackgroundNotificationServiceSettings settings)
		{
			_settings = settings.AsSealed();

			Subscribe(settings.ForegroundService, x => nameof(x.IsForeground), StartPending);
		}

		public void Start(string title, string ticker, string content)
		{
			var intent = new Intent(Application.Context, _settings.ServiceType);
			intent.PutExtra(AndroidBackgroundAndroidService.TitleExtra, title);
			intent.PutExtra(AndroidBackgroundAndroidService.TickerExtra, ticker);
			intent.PutExtra(AndroidBackgroundAndroidService.ContentExtra, content);

			lock (SyncRoot)
			{
				_pending = intent;
			}

			StartPending();
		}

		public void Stop()
		{
			lock (SyncRoot)
			{
				_pending = null;
			}

			Application.Context.StopService(new Intent(Application.Context, _settings.ServiceType));
		}

		private void StartPending()
		{
			Intent intent;
			lock (SyncRoot)
			{
				if (_pending == null || !_settings.ForegroundService.IsForeground)
				{
					return;
				}

				intent = _pending;
				_pending = null;
			}

			Application.Context.StartForegroundService(intent);
		}
	}
}
