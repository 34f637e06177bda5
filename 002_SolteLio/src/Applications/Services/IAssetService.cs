/*
 * Declares the asset state service: a settable duress mode flag, an enabled flag, a status string,
 * and calls that enable profile or realtime modes.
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
	public interface IAssetService : IService, IObservablePropertyChanged
	{
		bool IsDuressModeEnabled
		{
			get;
			set;
		}

		bool IsEnabled
		{
			get;
		}

		string Status
		{
			get;
		}

		/// <summary>
		/// The interface has no matching disable call, so callers keep the IDisposable that these
		/// methods return.
		/// </summary>
		IDisposable EnableProfile();

		IDisposable EnableRealtime();

		/// <summary>
		/// The contract rejects a null value.
		/// </summary>
		[Reentrant]
		void UpdateStatus([NotNull]string value);
	}
}
