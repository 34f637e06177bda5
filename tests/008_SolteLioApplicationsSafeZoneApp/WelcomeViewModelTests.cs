/*
 * Checks the welcome screen's e-mail step. Next is enabled only for text that looks like an
 * address. Pressing it asks the user client for sign-in info. When the first reply names another
 * host, the host client is connected and the lookup runs again. A reply saying the user exists and
 * is not pre-registered leads to navigation with a WelcomeEmailRegistered that carries the
 * address.
 */
namespace SolteLio.Tests.SafeZoneApp
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using SolteLio.Applications.SafeZoneApp.Screens.Welcome;
	using SolteLio.Applications.SafeZoneApp.Services;
	using SolteLio.Applications.Services;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Modules.Hosting.Service;
	using SolteLio.SafeZone.Users.Protocol;
	using SolteLio.SafeZone.Users.Service;
	using Xunit;

	public class WelcomeViewModelTests
	{
		[Fact]
		public void AnAddressKeptOnAnotherHostIsLookedUpThereAndLeadsToSignIn()
		{
			// One reply is dequeued per GetSignInInfoAsync call. The queue being empty at the end
			// shows exactly two lookups ran, one per host.
			var replies = new Queue<XSafeZoneUserSignInInfo>(new[]
			{
				new XSafeZoneUserSignInInfo { HostId = (XServerId)"other.soltelio.local", Exists = false },
				new XSafeZoneUserSignInInfo { Exists = true, IsPreRegistered = false },
			});
			var userClient = Fake<ISafeZoneUserClient>.Deep(new Dictionary<string, Func<object[], object>> { ["GetSignInInfoAsync"] = _ => Task.FromResult(replies.Dequeue()) });
			var (hostClient, hostCalls) = Fake<IHostClient>.Create(null, true);
			var viewModel = new WelcomeViewModel(new WelcomeViewModelSettings(Fake<ISignInService>.Deep(), Fake<ICredentialsProviderService>.Deep(),
				Fake<IUserClientService>.Deep(new Dictionary<string, Func<object[], object>> { ["UserClient"] = _ => userClient }),
				Fake<IHostClientService>.Deep(new Dictionary<string, Func<object[], object>> { ["HostClient"] = _ => hostClient }),
				Fake<ISafeZoneAppI18nService>.Deep(), Fake<ISafeZoneAppTelemetryService>.Deep(), Fake<IHardwareInfoService>.Deep()));
			WelcomeEmailRegistered registered = null;
			// Keeps the navigation target so the test can read the address it carries.
			viewModel.OnNavigate<WelcomeEmailRegistered>(x => { registered = x; return true; });

			viewModel.EmailText = "not an address";
			Assert.False(viewModel.IsNextButtonEnabled);
			viewModel.EmailText = "ana@campus.example";
			Assert.True(viewModel.IsNextButtonEnabled);
			// The replies are already-completed tasks, so the checks below run right after this
			// call without waiting.
			viewModel.OnNextButtonPressed();

			Assert.Contains("ConnectAsync", hostCalls.Calls);
			Assert.Empty(replies);
			Assert.Equal("ana@campus.example", (string)registered.EmailAddress);
			// Once the lookup has ended, the button is enabled again.
			Assert.True(viewModel.IsNextButtonEnabled);
		}
	}
}
