/*
 * Checks that nested activations of one BatteryStatistics context add their time only once.
 */
namespace SolteLio.Tests.Diagnostics
{
	using System;
	using SolteLio.Diagnostics.Battery;
	using Xunit;

	public class BatteryStatisticsTests
	{
		[Fact]
		public void NestedActivationsOfAContextCountTheirSpanOnce()
		{
			long now = 0;
			TimePoint.AmbientGetTimestampFunction = () => now;
			var statistics = new BatteryStatistics();

			new ActivationEvent("a", 1).Apply(statistics);
			now = TimeSpan.FromSeconds(10).Ticks;
			new ActivationEvent("a", 2).Apply(statistics);
			now = TimeSpan.FromSeconds(20).Ticks;
			new ActivationEvent("a", 1).Apply(statistics);
			now = TimeSpan.FromSeconds(30).Ticks;
			new ActivationEvent("a", 0).Apply(statistics);
			now = TimeSpan.FromSeconds(50).Ticks;
			// Active from 0 s until the level first reaches 0 at 30 s, whatever the nesting in
			// between, gives 30 s; the second 0 at 50 s adds nothing.
			new ActivationEvent("a", 0).Apply(statistics);

			Assert.Equal(TimeSpan.FromSeconds(30), statistics.Contexts["a"].TotalActiveTime);
		}
	}
}
