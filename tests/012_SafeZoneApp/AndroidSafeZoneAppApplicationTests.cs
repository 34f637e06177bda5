namespace SafeZoneApp.Tests
{
	using SafeZoneApp;
	using SolteLio.Tests.Jobs;
	using Xunit;

	[Collection("Dispatchers.Main")]
	public class AndroidSafeZoneAppApplicationTests
	{
		[Fact]
		public void TheStartShowsTheWelcomeScreenThenWithSavedCredentialsTheMainScreen()
		{
			// As Android does: the [Application] class is created and OnCreate runs on the main
			// thread, then the MainLauncher activity (the splash screen) starts; it resolves the services.
			using var run = JobRun.Start("SafeZone");
			var application = (AndroidSafeZoneAppApplication)run.App.Application;

			run.Until(() => application.AreServicesResolved);
			var services = AndroidSafeZoneAppStaticServices.Current;
			foreach (var property in typeof(AndroidSafeZoneAppStaticServices).GetProperties())
			{
				Assert.NotNull(property.GetValue(services));
			}
			run.Until(() => run.App.FrontActivity?.GetType().Name == "WelcomeActivity");

			run.SignIn();
			run.Restart();
			run.Until(() => run.App.FrontActivity?.GetType().Name == "SafeZoneAppMainActivity");
			Assert.Equal(JobRun.Email, (string)AndroidSafeZoneAppStaticServices.Current.SignInService.UserId);
		}
	}
}
