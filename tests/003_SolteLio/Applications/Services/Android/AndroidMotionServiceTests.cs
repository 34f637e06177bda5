/*
 * Calls AndroidMotionService's private static Convert through reflection and checks how activity
 * types and confidence values map to Motion.
 */
namespace SolteLio.Tests.Applications.Services.Android
{
	using System.Reflection;
	using global::Android.Gms.Location;
	using SolteLio.Applications.Services;
	using SolteLio.Applications.Services.Android;
	using Xunit;

	public class AndroidMotionServiceTests
	{
		static Motion Convert(DetectedActivity activity) =>
			(Motion)typeof(AndroidMotionService).GetMethod("Convert", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { activity });

		[Fact]
		public void ActivityTypesAndExclusiveConfidenceThresholdsMap()
		{
			// Confidence 80 still gives Medium and 81 gives High, so the High threshold is
			// exclusive; likewise 20 gives Unspecified and 21 Low.
			Assert.Equal(new Motion(MotionActivity.Walking, MotionConfidence.Medium), Convert(new DetectedActivity(DetectedActivity.OnFoot, 80)));
			Assert.Equal(new Motion(MotionActivity.Stationary, MotionConfidence.High), Convert(new DetectedActivity(DetectedActivity.Tilting, 81)));
			Assert.Equal(new Motion(MotionActivity.Automotive, MotionConfidence.Unspecified), Convert(new DetectedActivity(DetectedActivity.InVehicle, 20)));
			Assert.Equal(new Motion(MotionActivity.Unknown, MotionConfidence.Low), Convert(new DetectedActivity(DetectedActivity.Unknown, 21)));
			// A null activity gives Unknown with Unspecified confidence instead of throwing.
			Assert.Equal(new Motion(MotionActivity.Unknown, MotionConfidence.Unspecified), Convert(null));
		}
	}
}
