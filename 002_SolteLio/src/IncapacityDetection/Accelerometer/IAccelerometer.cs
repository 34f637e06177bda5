namespace SolteLio.IncapacityDetection.Accelerometer
{
	using System;
	using SolteLio.Threading.Tasks;

	/// <summary>
	/// Accelerometer interface for the iOS AccelerometerImplementation.
	/// </summary>
	public interface IAccelerometer : IDisposable
	{
		/// <summary>
		/// Gets a value indicating whether this instance is running.
		/// </summary>
		bool IsRunning { get; }

		/// <summary>
		/// Starts this instance.
		/// </summary>
		void Start();

		/// <summary>
		/// Stops this instance.
		/// </summary>
		void Stop();
	}
}
