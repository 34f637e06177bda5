/*
 * Checks SafeTransConfigService's defaults on an empty settings store, that setting IsInService is
 * stored and announced under its property name, and that an unparseable stored location profile
 * reads as the default.
 */
namespace SolteLio.Tests.Applications.SafeTrans.Services
{
	using System;
	using System.Collections.Generic;
	using Android.Content;
	using SolteLio.Applications.SafeTrans.Services;
	using SolteLio.Applications.Services;
	using SolteLio.Configuration;
	using Xunit;

	public class SafeTransConfigServiceTests
	{
		/// <summary>
		/// Each instance gets its own shared preferences file, named with a new Guid, so every test
		/// starts from empty settings.
		/// </summary>
		private sealed class PreferencesSettingsService : SolteLio.UI.Service, ISettingsService
		{
			public ISettingsProvider Provider { get; } =
				new AndroidSettingsProvider(new ContextWrapper().GetSharedPreferences("safetrans-config-" + Guid.NewGuid().ToString("N"), FileCreationMode.Private));
		}

		[Fact]
		public void AFreshInstallIsOffDutyAndAStoredChangeIsAnnouncedUnderItsName()
		{
			var settingsService = new PreferencesSettingsService();
			var service = new SafeTransConfigService(new SafeTransConfigServiceSettings(settingsService));
			var changed = new List<string>();
			using var subscription = service.PropertyChanged.Subscribe(changed.Add);

			Assert.False(service.IsInService);
			Assert.Equal(LocationProfile.Default, service.LocationProfile);

			service.IsInService = true;
			// Written straight to the provider, bypassing the service, as a stored value would be.
			settingsService.Provider.SetValue(nameof(ISafeTransConfigService.LocationProfile), "not a profile");

			Assert.True(service.IsInService);
			Assert.Contains(nameof(ISafeTransConfigService.IsInService), changed);
			// A stored value that does not parse falls back to the default profile.
			Assert.Equal(LocationProfile.Default, service.LocationProfile);
		}
	}
}
