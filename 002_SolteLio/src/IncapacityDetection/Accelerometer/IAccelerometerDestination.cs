namespace SolteLio.IncapacityDetection.Accelerometer
{
	using SolteLio.Threading.Tasks;

	/// <summary>
	/// An accelerometer destination interface
	/// </summary>
	public interface IAccelerometerDestination
	{
		#region Methods

		/// <summary>
		/// Called when the reading changes.
		/// </summary>
		/// <param name="vector">The vector.</param>
		void ReadingChanged(AccelerationVector vector);

		#endregion
	}
}
