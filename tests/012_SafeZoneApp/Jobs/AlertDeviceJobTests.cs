namespace SolteLio.Tests.Jobs
{
	using Xunit;
	using static ScreenJobSteps;

	[Collection("Dispatchers.Main")]
	public class AlertDeviceJobTests
	{
		// A V.BTTN's services as it advertises them: immediate alert (alert level) and its own (verification, configuration, acknowledgement, notifications).
		const string VBttn = "00001802-0000-1000-8000-00805F9B34FB/00002A06-0000-1000-8000-00805F9B34FB "
			+ "FFFFFFF0-00F7-4000-B000-000000000000/FFFFFFF5-00F7-4000-B000-000000000000,FFFFFFF2-00F7-4000-B000-000000000000,FFFFFFF3-00F7-4000-B000-000000000000,FFFFFFF4-00F7-4000-B000-000000000000";

		// A V.BTTN comes in range; refresh lists it by its name (a button of another service is not listed); its row enables it, then disables it.
		[Fact]
		public void ADiscoveredButtonIsListedAndItsRowEnablesAndDisablesIt()
		{
			using var run = SignedInToMain();
			run.Run("menu AlertDevices");
			run.Until(() => PassPermissionPrompts(run) && Front(run) == "AlertDevicesActivity");

			run.Run("button AA:BB:CC:00:00:01 Panic " + VBttn);
			run.Run("button AA:BB:CC:00:00:02 Thermometer 0000180F-0000-1000-8000-00805F9B34FB");
			run.Run("tap refresh_button");
			// The scan runs its ten seconds; the rows take taps once it ends.
			run.Until(() => run.App.Screen().Contains("refresh_label"));
			var screen = run.App.Screen();
			Assert.Contains("[1]  \"Panic\" | \"Alert devices not connected description\"", screen);
			Assert.DoesNotContain("Thermometer", screen);

			Assert.Contains("context menu \"Panic\": [enable] [disable]", run.Run("tap list_view 1"));
			run.Run("menu enable");
			run.Until(() => run.App.Screen().Contains("[1]  \"Panic\" | \"Alert devices connected description\""));

			run.Run("tap list_view 1");
			run.Run("menu disable");
			run.Until(() => run.App.Screen().Contains("[1]  \"Panic\" | \"Alert devices not connected description\""));
		}
	}
}
