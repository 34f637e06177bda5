/*
 * Feeds FallDetector and HighGDetector synthetic readings and checks which events they publish.
 * Detect runs one FallDetector with the default parameters and collects what FallDetected emits.
 * The fall cases change only the impact time and the spacing of the readings.
 */
namespace SolteLio.Tests.IncapacityDetection
{
	using System;
	using System.Collections.Generic;
	using SolteLio.IncapacityDetection.Accelerometer;
	using SolteLio.IncapacityDetection.Detector;
	using Xunit;

	public class DetectorTests
	{
		/// <summary>
		/// At(21, 1) is a reading with z 1 at 0.21 s and with x and y at 0.
		/// </summary>
		private static AccelerationVector At(int hundredths, double z) => new AccelerationVector(0, 0, z, hundredths / 100.0);

		// The falls the detector, with the default parameters, reports from these readings.
		private static List<AccelerationVector> Detect(IEnumerable<AccelerationVector> readings)
		{
			var p = DetectorParameters.Defaults;
			var falls = new List<AccelerationVector>();
			var detector = new FallDetector(p.FreeFallMaximumThreshold, p.FreeFallMinimumDuration, p.FreeFallImpactMinimumThreshold, p.FreeFallImpactMaximumDelay);
			using var subscription = detector.FallDetected.Subscribe(falls.Add);
			foreach (var reading in readings) detector.ReadingChanged(reading);
			return falls;
		}

		// Calibration at rest, then free fall from 0.01 s to 0.15 s, then level readings up to the impact.
		private static List<AccelerationVector> Fall(int impactAt)
		{
			var readings = new List<AccelerationVector> { At(0, 1) };
			for (var t = 1; t <= 15; t++) readings.Add(At(t, 0.1));
			for (var t = 16; t < impactAt; t++) readings.Add(At(t, 1));
			readings.Add(At(impactAt, 3.5));
			readings.Add(At(impactAt + 1, 1));
			return Detect(readings);
		}

		[Fact]
		public void AFallIsAFreeFallWithAnImpactWithinTheDelayReportedOnTheNextReading()
		{
			// Free fall ends at 0.15 s and the impact comes at 0.20 s, so the fall is expected at
			// the following reading, 0.21 s.
			Assert.Equal(new[] { At(21, 1) }, Fall(20));
		}

		[Fact]
		public void AnImpactAfterTheDelayIsNoFall()
		{
			// An impact at 0.45 s, 0.30 s after the free fall ends, is expected to report nothing.
			Assert.Empty(Fall(45));
		}

		[Fact]
		public void ReadingsTooFarApartAreDropped()
		{
			// The 0.19 s gap between the two free-fall readings is expected to keep the later
			// impact from counting as a fall.
			Assert.Empty(Detect(new[] { At(0, 1), At(1, 0.1), At(20, 0.1), At(21, 3.5), At(22, 1) }));
		}

		[Fact]
		public void AFallAtFiftyHertzIsDetected()
		{
			// Readings 0.02 s apart; in doubles some gaps, such as 0.20 - 0.18, come out a little above 0.02.
			var readings = new List<AccelerationVector> { At(0, 1) };
			for (var t = 2; t <= 16; t += 2) readings.Add(At(t, 0.1));
			for (var t = 18; t <= 22; t += 2) readings.Add(At(t, t == 20 ? 3.5 : 1));
			// Free fall runs from 0.02 s to 0.16 s and the impact comes at 0.20 s, so the fall is
			// expected at the next reading, 0.22 s.
			Assert.Equal(new[] { At(22, 1) }, Detect(readings));
		}

		[Fact]
		public void HighGReportsOncePerCoolOffPeriod()
		{
			var events = new List<AccelerationVector>();
			var detector = new HighGDetector(18.5);
			using var subscription = detector.HighGDetected.Subscribe(events.Add);
			detector.ReadingChanged(new AccelerationVector(0, 0, 18.5, 0));
			detector.ReadingChanged(new AccelerationVector(0, 0, 30, 0.5));
			detector.ReadingChanged(new AccelerationVector(0, 0, 18, 1.2));
			detector.ReadingChanged(new AccelerationVector(0, 0, 20, 1.3));
			// With the threshold at 18.5, the reading of 18.5 at 0 s is reported and 30 at 0.5 s
			// is not. The reading of 18 at 1.2 s is below the threshold, and 20 at 1.3 s is
			// reported again.
			Assert.Equal(new[] { 0.0, 1.3 }, events.ConvertAll(x => x.Timestamp));
		}
	}
}
