/*
 * Declares a service for device-based incapacity detection. It publishes detected events as an
 * observable, can be enabled through a returned IDisposable or disabled directly, and accepts new
 * detector parameters with a set of detection modes.
 */
using System;
using System.Collections.Generic;
using SolteLio.IncapacityDetection.Detector;
using static SolteLio.IncapacityDetection.Detector.MultiEventDetector;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IDeviceBasedIncapacityDetectionService : IService, IObservablePropertyChanged, IDisposable
	{
		bool IsEnabled { get; }

		IObservable<Event> Detected { get; }

		IDisposable Enable();
		/// <summary>
		/// The detectModes argument is a HashSet, so each Event mode appears in it at most once.
		/// </summary>
		void ChangeParams(DetectorParameters detectorParameters, HashSet<Event> detectModes);
		void Disable();
	}
}
