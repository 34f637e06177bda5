namespace SolteLio.Tests.Services
{
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using SolteLio.Applications.Services;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Channels;
	using SolteLio.Messaging.Connectors;
	using SolteLio.Threading;
	using SolteLio.UI;
	using SolteLio.UI.Container;
	using Xunit;

	public class SignInServiceTests
	{
		private static readonly XAccountId User = (XAccountId)"alice@localhost";

		/// <summary>
		/// Starts the services as the app does (namespace scan, then resolved), with the stores that outlive a start.
		/// </summary>
		private static (UIContainer, ISignInService) Start(SecretStore secrets, UserIdStore userIds)
		{
			var container = new UIContainer();
			container.RegisterAll(new[] { "^SolteLio.Applications.Services$" });
			container.Register(_ => new HttpServiceSettings { HostName = "localhost", Port = 443, Scheme = "https" }, UIContainerLifetime.SingletonNotCached);
			container.Register<ISecretService>(secrets, UIContainerLifetime.Singleton);
			container.Register<IUserIdService>(userIds, UIContainerLifetime.Singleton);
			container.Register<IClientChannelService>(new ChannelStore(), UIContainerLifetime.Singleton);

			var signIn = container.Resolve<ISignInService>();
			container.Resolve<IServiceResolverService>().OnResolved();
			return (container, signIn);
		}

		[Fact]
		public void SavedCredentialsSignInAtTheNextStartUntilCleared()
		{
			// Inline, as the other service tests set it (they run alongside).
			Dispatchers.Main = new AlertServiceTests.InlineDispatcher();
			var secrets = new SecretStore();
			var userIds = new UserIdStore();

			var (first, signIn) = Start(secrets, userIds);
			using (first)
			{
				Assert.False(signIn.HasSavedCredentials);
				signIn.SetCredentialsPassword(User, "pw");
				signIn.SaveCredentials();
				Assert.True(signIn.HasSavedCredentials);
			}
			Assert.Equal(User, userIds.UserId);
			Assert.Equal("{\"Type\":\"password\",\"Value\":\"pw\"}", Assert.Single(secrets.Values).Value);

			var (second, again) = Start(secrets, userIds);
			using (second)
			{
				Assert.True(SpinWait.SpinUntil(() => again.State == SignInState.SignedIn, 5000));
				Assert.Equal(User, again.UserId);

				again.ClearCredentials();
				Assert.False(again.HasSavedCredentials);
				Assert.Null(again.UserId);
				Assert.Null(userIds.UserId);
				Assert.Empty(secrets.Values);
			}
		}

		private sealed class SecretStore : ISecretService
		{
			public readonly Dictionary<string, string> Values = new Dictionary<string, string>();

			public void Clear(XServerId serviceId, XAccountId userId) => Values.Remove(serviceId + " " + userId);

			public void Set(XServerId serviceId, XAccountId userId, string secret) => Values[serviceId + " " + userId] = secret;

			public bool TryGet(XServerId serviceId, XAccountId userId, out string secret) => Values.TryGetValue(serviceId + " " + userId, out secret);
		}

		private sealed class UserIdStore : IUserIdService
		{
			public XAccountId UserId { get; set; }
		}

		private sealed class ChannelStore : Service, IClientChannelService
		{
			private readonly XMemoryChannel _channel = new XMemoryChannel((XId)"alice@localhost/phone", (XId)"localhost");

			public IXChannel Channel => _channel.Endpoint1;
			public string ChannelProtocol => null;
			public SolteLio.Net.Reachability ChannelReachability => null;
			public CredentialsState CredentialsState => CredentialsState.Unknown;
			public XServerId ServerId { get; } = XId.GetServer("localhost");

			public IXChannel CreateChannel(IXConnector connector) => throw new NotSupportedException();

			public IDisposable Enable() => Disposable.Null;
		}
	}
}
