/*
 * A time-stamped battery event that applies itself to a non-null BatteryStatistics instance.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics.Battery
{
	public interface IBatteryStatisticsEvent
	{
		#region Properties
		TimePoint Time { get; }
		#endregion

		#region Methods
		void Apply([NotNull] BatteryStatistics statistics);
		#endregion
	}
}
