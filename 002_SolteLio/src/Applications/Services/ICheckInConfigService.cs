/*
 * Declares the check-in configuration: an escalation id and timestamp, a timer user note and
 * whether to save it, and flags that enable, default or force automatic and demand check-in, plus
 * direct time mode. Every member can be read and written.
 */
using System;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface ICheckInConfigService : IService, IObservablePropertyChanged
	{
		/// <summary>
		/// Both escalation values are nullable, so an unset escalation is null rather than a
		/// default value.
		/// </summary>
		XGuid? CheckInEscalateId
		{
			get;
			set;
		}

		DateTimeOffset? CheckInEscalateTimestamp
		{
			get;
			set;
		}

		string CheckInTimerUserNote
		{
			get;
			set;
		}

		bool IsAutoCheckInEnabled
		{
			get;
			set;
		}

		bool IsAutoCheckInDefault
		{
			get;
			set;
		}

		bool IsAutoCheckInForced
		{
			get;
			set;
		}

		bool IsCheckInDemanded
		{
			get;
			set;
		}

		bool IsCheckInEnabled
		{
			get;
			set;
		}

		bool IsDemandCheckInEnabled
		{
			get;
			set;
		}

		bool IsDemandCheckInForced
		{
			get;
			set;
		}

		bool SaveCheckInTimerUserNote
		{
			get;
			set;
		}

		bool IsCheckInDirectTimeModeEnabled
		{
			get;
			set;
		}
	}
}
