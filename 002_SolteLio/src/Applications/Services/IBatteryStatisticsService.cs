/*
 * Declares a service that gathers battery statistics for a session. Contexts are activated by key,
 * each call returning an IDisposable, and the session statistics can be read or reset.
 */
using System;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Threading;
using SolteLio.Diagnostics.Battery;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IBatteryStatisticsService : IService, IObservablePropertyChanged
	{
		/// <summary>
		/// The key must be neither null nor empty.
		/// </summary>
		[Reentrant]
		IDisposable ActivateContext([NotEmpty]string key);

		BatteryStatistics GetSessionStatistics();

		void ResetSessionStatistics();
	}
}
