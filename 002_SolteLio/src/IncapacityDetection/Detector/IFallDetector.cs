namespace SolteLio.IncapacityDetection.Detector
{
	using System;
	using System.ComponentModel;
	using System.Reactive.Linq;
	using SolteLio.IncapacityDetection.Accelerometer;
	using SolteLio.Reactive.ComponentModel;

	/// <summary>
	/// Fall detector base class.
	/// </summary>
	public interface IFallDetector : IAccelerometerDestination, IObservablePropertyChanged, INotifyPropertyChanged
	{
		/// <summary>
		/// Gets the observable for when a fall is detected.
		/// </summary>
		IObservable<AccelerationVector> FallDetected { get; }
	}
}
