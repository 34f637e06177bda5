/*
 * Holds a partial wake lock, made once from the power manager, while the base class has background
 * execution enabled. The enable hook acquires the lock, the disable hook releases it, and disposal
 * disposes it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using SolteLio.OS;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Keeps the CPU awake with a partial wake lock while any background execution is enabled.
	/// </summary>
	public class AndroidBackgroundService : BackgroundService
	{
		private readonly ScopedWakeLock _wakeLock;

		[Preserve]
		public AndroidBackgroundService([NotNull] BackgroundServiceSettings settings)
			: base(settings)
		{
			var powerManager = (PowerManager)Application.Context.GetSystemService(Context.PowerService);
			_wakeLock = powerManager.CreateScopedWakeLock(WakeLockFlags.Partial, nameof(AndroidBackgroundService));
		}

		protected override void OnDisposing()
		{
			// The using statement with an empty body only disposes the lock, and it does so before
			// the base teardown runs.
			using (_wakeLock) { }

			base.OnDisposing();
		}

		protected override void OnEnableBackgroundExecution()
		{
			_wakeLock.Acquire();
		}

		protected override void OnDisableBackgroundExecution()
		{
			_wakeLock.Release();
		}
	}
}
