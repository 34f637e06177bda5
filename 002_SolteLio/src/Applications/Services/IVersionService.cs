/*
 * Version-checking contract: Available and the nullable AvailableReleaseDate describe a newer
 * release, Current gives the running version, and IsChecking flags a check in progress.
 */
using System;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface IVersionService : IService, IObservablePropertyChanged
	{
		#region Methods

		void Check();
		void Open();

		#endregion

		#region Properties

		Version Available { get; }
		DateTimeOffset? AvailableReleaseDate { get; }
		Version Current { get; }
		String Display { get; }
		bool IsChecking { get; }

		#endregion
	}
}
