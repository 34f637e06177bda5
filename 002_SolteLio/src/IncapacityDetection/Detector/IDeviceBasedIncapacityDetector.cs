namespace SolteLio.IncapacityDetection.Detector
{
	using System;
	using System.Collections.Generic;
	using System.Reactive.Concurrency;
	using System.Reactive.Linq;
	using SolteLio.Threading.Tasks;

	/// <summary>
	/// Device based incapacity detection
	/// </summary>
	public interface IDeviceBasedIncapacityDetector : IDisposable
	{
		#region Methods

		/// <summary>
		/// Starts the specified detector parameters.
		/// </summary>
		/// <param name="detectorParameters">The detector parameters.</param>
		/// <param name="detectModes">The detect modes.</param>
		/// <param name="scheduler">The scheduler.</param>
		void Start(
			DetectorParameters detectorParameters,
			HashSet<MultiEventDetector.Event> detectModes,
			IScheduler scheduler = null);

		/// <summary>
		/// Stops this instance.
		/// </summary>
		void Stop();

		#endregion

		#region Properties

		/// <summary>
		/// Gets the detected subject.
		/// </summary>
		IObservable<MultiEventDetector.Event> Detected { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is started.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is started; otherwise, <c>false</c>.
		/// </value>
		bool IsStarted { get; }

		#endregion
	}
}
