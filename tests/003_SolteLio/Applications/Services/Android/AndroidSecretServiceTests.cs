/*
 * Checks that AndroidSecretService stores a secret per server id and account, and that clearing
 * one pair leaves another user's secret.
 */
namespace SolteLio.Tests.Applications.Services.Android
{
	using System;
	using global::Android.App;
	using SolteLio.Applications.Services.Android;
	using SolteLio.Messaging;
	using Xunit;

	[Collection("Dispatchers.Main")]
	public class AndroidSecretServiceTests
	{
		[Fact]
		public void SecretsAreKeptPerServiceAndUserAndClearingOneLeavesTheOthers()
		{
			_ = new Application();
			var service = new AndroidSecretService();
			var sms = (XServerId)"sms.soltelio.example";
			var other = (XServerId)"other.soltelio.example";
			// Random suffixes give each run accounts that no earlier run has stored a secret for.
			var alice = (XAccountId)$"alice-{Guid.NewGuid():N}@soltelio.example";
			var bob = (XAccountId)$"bob-{Guid.NewGuid():N}@soltelio.example";

			service.Set(sms, alice, "alice's");
			service.Set(sms, bob, "bob's");

			Assert.True(service.TryGet(sms, alice, out var secret));
			Assert.Equal("alice's", secret);
			Assert.False(service.TryGet(other, alice, out _));

			service.Clear(sms, alice);
			Assert.False(service.TryGet(sms, alice, out _));
			Assert.True(service.TryGet(sms, bob, out secret));
			Assert.Equal("bob's", secret);
		}
	}
}
