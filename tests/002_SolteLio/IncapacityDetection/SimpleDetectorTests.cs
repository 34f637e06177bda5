/*
 * Feeds timed z-axis readings to the free-fall and impact detectors and checks that Detected holds
 * the reading that triggered them, or null.
 */
namespace SolteLio.Tests.IncapacityDetection
{
	using SolteLio.IncapacityDetection.Accelerometer;
	using SolteLio.IncapacityDetection.SimpleDetector;
	using Xunit;

	public class SimpleDetectorTests
	{
		/// <summary>
		/// The first argument is the time in hundredths of a second, so At(6, 0.1) is z 0.1 at 0.06
		/// s.
		/// </summary>
		private static AccelerationVector At(int hundredths, double z) => new AccelerationVector(0, 0, z, hundredths / 100.0);

		[Fact]
		public void FreeFallNeedsOneUnbrokenStretchOfTheMinimumDuration()
		{
			var detector = new FreeFallSimpleDetector(0.25, 0.1);
			detector.ReadingChanged(At(0, 0.1));
			detector.ReadingChanged(At(6, 0.1));
			detector.ReadingChanged(At(8, 1));
			detector.ReadingChanged(At(9, 0.1));
			// The low run from 0.09 s to 0.16 s lasts 0.07 s, and the run from 0 to 0.06 s was
			// broken at 0.08 s, so neither is long enough; at 0.20 s the run since 0.09 s lasts
			// 0.11 s, which is.
			detector.ReadingChanged(At(16, 0.1));
			Assert.Null(detector.Detected);

			detector.ReadingChanged(At(20, 0.1));
			Assert.Equal(At(20, 0.1), detector.Detected);
		}

		[Fact]
		public void AnImpactIsMeasuredAgainstTheCalibrationReading()
		{
			var detector = new ImpactSimpleDetector(new AccelerationVector(0, 0, 1, 0), 2.0);
			// A z of 2.9 is 1.9 above the calibration z of 1, under the 2.0 passed in; 3.5 below
			// is 2.5 above it.
			detector.ReadingChanged(At(1, 2.9));
			Assert.Null(detector.Detected);

			detector.ReadingChanged(At(2, 3.5));
			Assert.Equal(At(2, 3.5), detector.Detected);

			detector.ReadingChanged(At(3, 1));
			Assert.Null(detector.Detected);
		}
	}
}
