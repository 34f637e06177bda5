/*
 * Checks how IncapacityDetectionSetModeFilter narrows the requested device and phone modes to what
 * the server allows, with the platform reporting Android's built-in method.
 */
namespace SolteLio.Tests.Services
{
	using SolteLio.Applications.Services;
	using SolteLio.Reactive.ComponentModel;
	using SolteLio.SafeZone.AlertDevices;
	using Xunit;
	using Mode = SolteLio.SafeZone.AlertDevices.SafeZoneIncapacityDetectionMode;
	using Method = SolteLio.SafeZone.AlertDevices.SafeZoneIncapacityDetectionMethod;

	public class IncapacityDetectionSetModeFilterTests
	{
		private sealed class ServerModes : IIncapacityDetectionServerModes
		{
			/// <summary>
			/// Defaults to enabled so each case only sets the methods and modes it restricts.
			/// </summary>
			public bool IsEnabled { get; init; } = true;
			public Method EnabledMethods { get; init; }
			public Mode EnabledModes { get; init; }
		}

		private sealed class Platform : ObservablePropertyObject, IIncapacityDetectionPlatformInformationService
		{
			public Method PlatformFlag => Method.AndroidBuiltIn;
			public string IncapacityDetectionProfileName => null;
		}

		private static SafeZoneIncapacityDetectionMultiDeviceMode Filter(Mode device, Mode builtIn, ServerModes server) =>
			IncapacityDetectionSetModeFilter.Filter(new SafeZoneIncapacityDetectionMultiDeviceMode(device, builtIn), server, new Platform());

		[Fact]
		public void ADeviceDoesFallOnlyAndThePhoneWhatTheServerAllows()
		{
			// With every method and mode allowed, the device mode FallAndMotionDetection still
			// comes back as Fall, while the phone keeps All.
			var result = Filter(Mode.FallAndMotionDetection, Mode.All, new ServerModes { EnabledMethods = Method.Device | Method.AndroidBuiltIn, EnabledModes = Mode.All });

			Assert.Equal(Mode.Fall, result.DeviceMode);
			Assert.Equal(Mode.All, result.BuiltInMode);

			// The server now allows only Fall: the device asked for Crash alone and ends with
			// None, and the phone's All is cut to Fall.
			result = Filter(Mode.Crash, Mode.All, new ServerModes { EnabledMethods = Method.Device | Method.AndroidBuiltIn, EnabledModes = Mode.Fall });

			Assert.Equal(Mode.None, result.DeviceMode);
			Assert.Equal(Mode.Fall, result.BuiltInMode);
		}

		[Fact]
		public void MethodsTheServerDoesNotAllowAreTurnedOff()
		{
			// Device is the only method allowed, so the AndroidBuiltIn phone mode becomes None.
			var result = Filter(Mode.Fall, Mode.All, new ServerModes { EnabledMethods = Method.Device, EnabledModes = Mode.All });
			Assert.Equal(Mode.Fall, result.DeviceMode);
			Assert.Equal(Mode.None, result.BuiltInMode);

			result = Filter(Mode.Fall, Mode.All, new ServerModes { IsEnabled = false, EnabledMethods = Method.All, EnabledModes = Mode.All });
			Assert.True(result.IsDisabled);
		}
	}
}
