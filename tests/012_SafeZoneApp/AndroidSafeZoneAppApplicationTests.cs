namespace SafeZoneApp.Tests
{
	using System;
	using System.Diagnostics;
	using System.Threading;
	using Examples;
	using SafeZoneApp;
	using Xunit;

	[Collection("Dispatchers.Main")]
	public class AndroidSafeZoneAppApplicationTests
	{
		[Fact]
		public void TheStartResolvesEveryServiceTheApplicationRegisters()
		{
			// As Android does: the [Application] class is created and OnCreate runs on the main
			// thread, then the MainLauncher activity (the splash screen) starts; it resolves the services.
			var application = (AndroidSafeZoneAppApplication)AndroidHost.Start("SafeZone").Application;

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
