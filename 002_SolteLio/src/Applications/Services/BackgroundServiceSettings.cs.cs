/*
 * Holds the four services a background component needs and a mutable remote scheduling threshold.
 * The services are injected once through the constructor and exposed read-only. The class-level
 * attribute selects, by regex, members whose names end in Async and parameters named
 * cancellationToken or asyncOptions.
 */
using System;
using SolteLio.Applications.ViewModels;
using SolteLio.Reflection;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Threading;
using PostSharp.Patterns.Model;
using PostSharp.Reflection;

namespace SolteLio.Applications.Services
{
	[CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
	public class BackgroundServiceSettings : Settings
	{
		[Preserve]
		public BackgroundServiceSettings([NotNull] IBackgroundConfigService backgroundConfigService, [NotNull] IPushService pushService, 
		                                 [NotNull] IClientChannelService clientChannelService, [NotNull] IBatteryStatisticsService batteryStatisticsService)
		{
			BackgroundConfigService = backgroundConfigService;
			PushService = pushService;
			ClientChannelService = clientChannelService;
			BatteryStatisticsService = batteryStatisticsService;
		}

		public IBackgroundConfigService BackgroundConfigService { get; }

		public IPushService PushService { get; }

		public IClientChannelService ClientChannelService { get; }

		public IBatteryStatisticsService BatteryStatisticsService { get; }

		/// <summary>
		/// Defaults to twenty minutes. RemoteScheduleThreshold reads and writes this field
		/// directly.
		/// </summary>
		private TimeSpan scheduleThreshold = TimeSpan.FromMinutes(20);

		public TimeSpan RemoteScheduleThreshold
		{
			get => scheduleThreshold;
			set
			{
				// Any value, including zero or a negative span, is stored unchecked.
				scheduleThreshold = value;
			}
		}
	}
}
