namespace SolteLio.Tests.SafeZoneApp
{
	using System;
	using System.Collections.Generic;
	using SolteLio.Applications.SafeZoneApp.Screens.Main;
	using SolteLio.Applications.SafeZoneApp.Services;
	using SolteLio.UI;
	using Xunit;

	public class ActionButtonTests
	{
		[Fact]
		public async System.Threading.Tasks.Task TheWellbeingButtonIsDisabledWithoutAnAddressAndOpensItOtherwise()
		{
			// The fake reads this local on every access, so setting it later enables the button
			// without rebuilding it.
			Uri url = null;
			var (features, _) = Fake<ISafeZoneAppSafeZoneFeatureService>.Create(new Dictionary<string, Func<object[], object>> { ["WellBeingUrl"] = _ => url });
			var (i18n, _) = Fake<ISafeZoneAppI18nService>.Create(new Dictionary<string, Func<object[], object>> { ["MenuWellBeing"] = _ => "Wellbeing" });
			object navigated = null;
			var (navigation, _) = Fake<IUINavigation>.Create(new Dictionary<string, Func<object[], object>> { ["Navigate"] = a => navigated = a[0] });
			var (telemetry, telemetryCalls) = Fake<ISafeZoneAppTelemetryService>.Create();
			var button = new ActionButton(new WellBeingActionButtonStrategy(features, Fake<ISafeZoneAppImageService>.Create().Item1, i18n,
				Fake<ISafeZoneAppColorService>.Create().Item1, telemetry, navigation));

			Assert.True(button.IsDisabled);
			Assert.Equal(string.Empty, button.Text);
			// Pressing while disabled still records telemetry but navigates nowhere.
			await button.OnPressed();
			Assert.Null(navigated);
			Assert.Contains("OnMainWellBeingPressed", telemetryCalls.Calls);

			url = new Uri("https://wellbeing.example/");
			Assert.False(button.IsDisabled);
			Assert.Equal("Wellbeing", button.Text);
			await button.OnPressed();
			// Navigation receives a WellBeingSelected that carries the configured address.
			Assert.Equal(url, Assert.IsType<WellBeingSelected>(navigated).Url);
		}
	}
}
