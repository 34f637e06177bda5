/*
 * Declares a service that raises debug notifications from either a plain object or a
 * FormattableString.
 */
using System;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Threading;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IDebugNotificationService : IService, IObservablePropertyChanged
	{
		[Reentrant]
		void DebugNotify([NotNull]object message);

		/// <summary>
		/// A FormattableString keeps its format and arguments apart until formatted. The contract
		/// rejects null in both overloads.
		/// </summary>
		[Reentrant]
		void DebugNotify([NotNull]FormattableString message);
	}
}
