/*
 * Telephony contract that exposes the active provider and the current CallState with observable
 * property changes; CallNumber carries a NotEmpty contract, so empty numbers are rejected.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Telephony;
using SolteLio.UI;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Applications.Services
{
	public interface ITelephonyService : IService, IObservablePropertyChanged
	{
		#region Methods

		bool CanCallNumber(string number);

		bool IsValidNumber(string number);

		void CallNumber([NotEmpty] string number);

		#endregion

		#region Properties

		ITelephonyProvider Provider { get; }

		CallState State { get; }

		#endregion
	}
}
