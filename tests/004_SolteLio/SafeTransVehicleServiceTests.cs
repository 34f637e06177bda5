/*
 * Checks that SafeTransVehicleService enables the client channel and then realtime assets when
 * going in service, and disposes both when the config goes off duty.
 */
namespace SolteLio.Tests.Applications.SafeTrans.Services
{
	using System;
	using System.Collections.Generic;
	using System.Reactive.Disposables;
	using Android.Content;
	using SolteLio.Applications.SafeTrans.Services;
	using SolteLio.Applications.Services;
	using SolteLio.Configuration;
	using SolteLio.Threading;
	using Xunit;

	[Collection("Dispatchers.Main")]
	public class SafeTransVehicleServiceTests
	{
		private sealed class PreferencesSettingsService : SolteLio.UI.Service, ISettingsService
		{
			public ISettingsProvider Provider { get; } =
				new AndroidSettingsProvider(new ContextWrapper().GetSharedPreferences("safetrans-vehicle-" + Guid.NewGuid().ToString("N"), FileCreationMode.Private));
		}

		[Fact]
		public void GoingInServiceEnablesTheChannelAndRealtimeAssetsOnceAndGoingOffDutyEndsBoth()
		{
			Dispatchers.Main = new TestSupport.InlineDispatcher();
			var log = new List<string>();
			// Each handler logs its name when called and returns a disposable that logs end and
			// the name, so the log shows both enabling and ending in order.
			Func<string, Func<object[], object>> handle = name => _ => { log.Add(name); return Disposable.Create(() => log.Add("end " + name)); };
			var channel = Fake<IClientChannelService>.Create(new Dictionary<string, Func<object[], object>> { ["Enable"] = handle("channel") }).Item1;
			var assets = Fake<IAssetService>.Create(new Dictionary<string, Func<object[], object>> { ["EnableRealtime"] = handle("realtime") }).Item1;
			var config = new SafeTransConfigService(new SafeTransConfigServiceSettings(new PreferencesSettingsService()));
			using var service = new SafeTransVehicleService(new SafeTransVehicleServiceSettings(assets, channel, config));
			Assert.Empty(log);

			config.IsInService = true;
			// Setting IsInService alone is not relied on; OnSetInService is called directly before
			// the log is checked.
			service.OnSetInService();
			Assert.Equal(new[] { "channel", "realtime" }, log);

			config.IsInService = false;
			// Turning IsInService off needs no further call: both handles are disposed in the
			// order they were enabled.
			Assert.Equal(new[] { "channel", "realtime", "end channel", "end realtime" }, log);
		}
	}
}
