namespace SolteLio.Tests.Services
{
	using System;
	using System.Threading;
	using SolteLio.Applications.Services;
	using SolteLio.Applications.Services.Android;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Channels;
	using SolteLio.Messaging.Connectors;
	using SolteLio.Threading;
	using SolteLio.UI;
	using SolteLio.UI.Container;
	using Xunit;
	using static SolteLio.Tests.TestSupport;

	[Collection("Dispatchers.Main")]
	public class SignInServiceTests
	{
		private static readonly XAccountId User = (XAccountId)"alice@localhost";
		private static readonly XServerId Server = XId.GetServer("localhost");

		/// <summary>
		/// Starts the services as the app does (namespace scan, then resolved), with the app's stores that outlive a start.
		/// </summary>
		private static (UIContainer, ISignInService) Start()
		{
			var container = new UIContainer();
			container.RegisterAll(new[] { "^SolteLio.Applications.Services$" });
			container.Register(_ => new HttpServiceSettings { HostName = "localhost", Port = 443, Scheme = "https" }, UIContainerLifetime.SingletonNotCached);
			container.Register<ISettingsService, AndroidSettingsService>(UIContainerLifetime.Singleton);
			container.Register<ISecretService, AndroidSecretService>(UIContainerLifetime.Singleton);
			container.Register<IClientChannelService>(new ChannelStore(), UIContainerLifetime.Singleton);

			var signIn = container.Resolve<ISignInService>();
			container.Resolve<IServiceResolverService>().OnResolved();
			return (container, signIn);
		}

		[Fact]
		public void SavedCredentialsSignInAtTheNextStartUntilCleared()
		{
			Dispatchers.Main = new InlineDispatcher();
			_ = new global::Android.App.Application();
			var secrets = new AndroidSecretService();
			var userIds = new UserIdService(new AndroidSettingsService());

			var (first, signIn) = Start();
			using (first)
			{
				Assert.False(signIn.HasSavedCredentials);
				signIn.SetCredentialsPassword(User, "pw");
				signIn.SaveCredentials();
				Assert.True(signIn.HasSavedCredentials);
			}
			Assert.Equal(User, userIds.UserId);
			Assert.True(secrets.TryGet(Server, User, out var secret));
			Assert.Equal("{\"Type\":\"password\",\"Value\":\"pw\"}", secret);

			var (second, again) = Start();
			using (second)
			{
				Assert.True(SpinWait.SpinUntil(() => again.State == SignInState.SignedIn, 5000));
				Assert.Equal(User, again.UserId);

				again.ClearCredentials();
				Assert.False(again.HasSavedCredentials);
				Assert.Null(again.UserId);
				Assert.Null(userIds.UserId);
				Assert.False(secrets.TryGet(Server, User, out _));
			}
		}

		private sealed class ChannelStore : Service, IClientChannelService
		{
			private readonly XMemoryChannel _channel = new XMemoryChannel((XId)"alice@localhost/phone", (XId)"localhost");

			public IXChannel Channel => _channel.Endpoint1;
			public string ChannelProtocol => null;
			public SolteLio.Net.Reachability ChannelReachability => null;
			public CredentialsState CredentialsState => CredentialsState.Unknown;
			public XServerId ServerId => Server;

			public IXChannel CreateChannel(IXConnector connector) => throw new NotSupportedException();

			public IDisposable Enable() => Disposable.Null;
		}
	}
}
