/*
 * Checks the status Refresh derives from the SMS provider and the device's network: an enabled
 * provider without a network operator gives NoNetwork, and a disabled provider gives Unsupported.
 */
namespace SolteLio.Tests.Applications.Services.Android
{
	using System;
	using System.Collections.Generic;
	using global::Android.App;
	using SolteLio.Applications.Services;
	using SolteLio.Applications.Services.Android;
	using SolteLio.Telephony;
	using Xunit;

	public class AndroidSmsDiagnosticsServiceTests
	{
		[Fact]
		public void SmsIsUnsupportedWithoutTheProviderAndHasNoNetworkWithoutAnOperator()
		{
			_ = new Application();
			var canSend = true;
			// IsEnabled reads canSend at each call, so changing it below changes what the next
			// Refresh sees.
			var provider = Fake<ISmsProvider>.Deep(new Dictionary<string, Func<object[], object>> { ["IsEnabled"] = _ => canSend });
			var sms = Fake<ISmsService>.Deep(new Dictionary<string, Func<object[], object>> { ["Provider"] = _ => provider });
			var service = new AndroidSmsDiagnosticsService(new AndroidSmsDiagnosticsServiceSettings(sms, Fake<IEventBrokerService>.Deep()));

			// The device stand-in is registered on no network operator.
			service.Refresh();
			Assert.Equal(SmsDiagnosticsStatus.NoNetwork, service.Status);

			canSend = false;
			service.Refresh();
			Assert.Equal(SmsDiagnosticsStatus.Unsupported, service.Status);
		}
	}
}
