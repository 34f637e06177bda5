/*
 * Checks which URIs the HTTP service's credentials provider hands credentials to after
 * SetCredentials, and that ClearCredentials withdraws them.
 */
namespace SolteLio.Tests.Services
{
	using System;
	using SolteLio.Applications.Services;
	using SolteLio.Messaging;
	using SolteLio.Net.Http;
	using Xunit;

	public class HttpServiceTests
	{
		[Fact]
		public void CredentialsGoOnlyToTheServersSiblingHostsOnItsSchemeAndPort()
		{
			var service = new HttpService(new HttpServiceSettings { Scheme = "https", HostName = "api.soltelio.example", Port = 443 });
			service.SetCredentials((XAccountId)"user@soltelio.example", "secret");

			// files.soltelio.example shares the parent domain of api.soltelio.example and uses the
			// same https scheme and default port 443, so credentials are given.
			Assert.NotSame(HttpCredentials.None, service.CredentialsProvider.GetCredentials(new Uri("https://files.soltelio.example/a")));
			// Writing port 443 explicitly gives the same URI as leaving it out.
			Assert.NotSame(HttpCredentials.None, service.CredentialsProvider.GetCredentials(new Uri("https://files.soltelio.example:443/a")));
			Assert.Same(HttpCredentials.None, service.CredentialsProvider.GetCredentials(new Uri("http://files.soltelio.example/a")));
			Assert.Same(HttpCredentials.None, service.CredentialsProvider.GetCredentials(new Uri("https://other.example/a")));

			service.ClearCredentials();
			Assert.Same(HttpCredentials.None, service.CredentialsProvider.GetCredentials(new Uri("https://files.soltelio.example/a")));
		}

		[Fact]
		public void CredentialsDoNotGoToAnotherHostWhosePathOrQueryNamesTheServersDomain()
		{
			var service = new HttpService(new HttpServiceSettings { Scheme = "https", HostName = "api.soltelio.example", Port = 443 });
			service.SetCredentials((XAccountId)"user@soltelio.example", "secret");

			// The host here is other.example; the server's domain appears only in the path and,
			// next, in a query value, and neither earns credentials.
			Assert.Same(HttpCredentials.None, service.CredentialsProvider.GetCredentials(new Uri("https://other.example/files.soltelio.example/a")));
			Assert.Same(HttpCredentials.None, service.CredentialsProvider.GetCredentials(new Uri("https://other.example/login?next=https://files.soltelio.example/a")));
		}
	}
}
