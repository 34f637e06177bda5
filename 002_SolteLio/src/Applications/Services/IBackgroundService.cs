/*
 * Declares a service that runs work under background execution. It can enable background execution
 * with no end or with a period, run synchronous or asynchronous delegates, and schedule or cancel
 * a delayed action. ScheduleBackgroundExecutionAsync returns a BackgroundExecutionSchedule, which
 * CancelScheduledBackgroundExecutionAsync later takes back.
 */
using System;
using System.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Threading;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IBackgroundService : IService, IObservablePropertyChanged
	{
		IDisposable EnableBackgroundExecution();

		[Reentrant]
		IDisposable EnableBackgroundExecution([GreaterThanTimeSpanZero]TimeSpan period);

		[Reentrant]
		T Execute<T>([NotNull]Func<T> function);

		[Reentrant]
		void Execute([NotNull]Action action);

		[Reentrant]
		Task<T> ExecuteAsync<T>

		(
			[NotNull]Func<AsyncOptions, Task<T>> function,
			[CancelAsync]AsyncOptions asyncOptions
		);

		[Reentrant]
		Task ExecuteAsync

		(
			[NotNull]Func<AsyncOptions, Task> function,
			[CancelAsync]AsyncOptions asyncOptions
		);

		/// <summary>
		/// The existingSchedule parameter has no NotNull contract, so null passes the contract
		/// layer. The dueTime must exceed zero, and the action receives an IDisposable.
		/// </summary>
		[Reentrant]
		Task<BackgroundExecutionSchedule> ScheduleBackgroundExecutionAsync

		(
			BackgroundExecutionSchedule existingSchedule,
			[GreaterThanTimeSpanZero]TimeSpan dueTime,
			[NotNull]Action<IDisposable> action,
			[CancelAsync]AsyncOptions asyncOptions
		);

		[Reentrant]
		Task CancelScheduledBackgroundExecutionAsync

		(
			[NotNull]BackgroundExecutionSchedule schedule,
			[CancelAsync]AsyncOptions asyncOptions
		);
	}
}
