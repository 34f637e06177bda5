/*
 * Declares the check-in service: its current state, escalation id and timestamp, user note,
 * maximum timer, and flags for automatic and demand modes and for being inside the automatic
 * region. CheckIn and CheckOut drive changes of state.
 */
using System;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Threading;
using SolteLio.Messaging;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface ICheckInService : IService, IObservablePropertyChanged
	{
		/// <summary>
		/// EscalateId is a non-nullable XGuid here, while ICheckInConfigService stores it as
		/// nullable.
		/// </summary>
		XGuid EscalateId
		{
			get;
		}

		DateTimeOffset? EscalateTimestamp
		{
			get;
			set;
		}

		bool IsAutoEnabled
		{
			get;
		}

		bool IsAutoForced
		{
			get;
		}

		bool IsDemandEnabled
		{
			get;
		}

		bool IsDemandForced
		{
			get;
		}

		bool IsInsideAutoRegion
		{
			get;
		}

		TimeSpan MaxCheckinTimer
		{
			get;
		}

		SafeZoneCheckInState State
		{
			get;
		}

		string UserNote
		{
			get;
			set;
		}

		[Reentrant]
		void CheckIn(bool demand);

		/// <summary>
		/// Each call passes its own preserveAuto flag, just as CheckIn takes a demand flag.
		/// </summary>
		[Reentrant]
		void CheckOut(bool preserveAuto);
	}
}
