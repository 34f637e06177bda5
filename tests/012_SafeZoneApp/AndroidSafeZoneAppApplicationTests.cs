namespace SafeZoneApp.Tests
{
	using System;
	using System.Diagnostics;
	using System.Runtime.ExceptionServices;
	using System.Threading;
	using Android.Content;
	using Android.OS;
	using Android.Runtime;
	using SafeZoneApp;
	using SafeZoneApp.UI;
	using Xunit;

	[Collection("Dispatchers.Main")]
	public class AndroidSafeZoneAppApplicationTests
	{
		[Fact]
		public void TheStartResolvesEveryServiceTheApplicationRegisters()
		{
			// As Android does: the [Application] class is created and OnCreate runs on the main
			// thread, then the MainLauncher activity (the splash screen) starts; it resolves the services.
			var application = new AndroidSafeZoneAppApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
			ExceptionDispatchInfo failure = null;
			using (var done = new ManualResetEventSlim())
			{
				new Handler(Looper.MainLooper).Post(() =>
				{
					try
					{
						application.OnCreate();
						application.StartActivity(new Intent(application, typeof(SplashActivity)));
					}
					catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
					finally { done.Set(); }
				});
				Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "OnCreate did not finish");
			}
			failure?.Throw();

			var stopwatch = Stopwatch.StartNew();
			while (!application.AreServicesResolved && stopwatch.Elapsed < TimeSpan.FromSeconds(60))
			{
				Thread.Sleep(50);
			}
			Assert.True(application.AreServicesResolved);
			var services = AndroidSafeZoneAppStaticServices.Current;
			foreach (var property in typeof(AndroidSafeZoneAppStaticServices).GetProperties())
			{
				Assert.NotNull(property.GetValue(services));
			}
		}
	}
}
