namespace SolteLio.IncapacityDetection.Detector
{
	using System;
	using System.ComponentModel;
	using System.Reactive.Linq;
	using SolteLio.IncapacityDetection.Accelerometer;
	using SolteLio.Reactive.ComponentModel;

	/// <summary>
	/// High G force detector base class.
	/// </summary>
	public interface IHighGDetector : IAccelerometerDestination, IObservablePropertyChanged, INotifyPropertyChanged
	{
		#region Properties

		/// <summary>
		/// Gets the observable for when a high-G force is detected.
		/// </summary>
		IObservable<AccelerationVector> HighGDetected { get; }

		#endregion
	}
}
