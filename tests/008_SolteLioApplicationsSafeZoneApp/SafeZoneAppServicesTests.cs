namespace SolteLio.Tests.SafeZoneApp
{
	using SolteLio.Applications.SafeZoneApp.Services;
	using SolteLio.Applications.Services;
	using SolteLio.UI;
	using SolteLio.UI.Container;
	using Xunit;

	public class SafeZoneAppServicesTests
	{
		// The app's shared registration with no platform part, as AndroidSafeZoneAppServices adds it.
		private sealed class SharedOnlyServices : SafeZoneAppServices
		{
			public SharedOnlyServices(SafeZoneAppServicesSettings settings) : base(settings) { }
			protected override void RegisterAll(IUIContainer container) { }
			protected override void ResolvePlatformServices(IUIContainer container) { }
		}

		[Fact]
		public void RegisterPointsTheHttpServiceAtTheMessageServerOfTheGivenHost()
		{
			var container = new UIContainer();
			var settings = new SafeZoneAppServicesSettings(container, "soltelio.local");
			new SharedOnlyServices(settings).Register();

			var http = container.Resolve<HttpServiceSettings>();
			Assert.Equal("soltelio.local", http.HostName);
			Assert.Equal(settings.MessageServerHttpPort, http.Port);
			Assert.Equal(settings.MessageServerHttpScheme, http.Scheme);
			Assert.Same(settings, container.Resolve<SafeZoneAppServicesSettings>());
		}
	}
}
