namespace SolteLio.Galraria.Nao
{
	using System;
	using System.Threading.Tasks;
	using SolteLio.Threading.Tasks;

	/// <summary>
	/// A service instance contract for NAO
	/// </summary>
	public interface INaoService : IDisposable
	{
		#region Methods

		/// <summary>Sets the high power mode.</summary>
		/// <param name="asyncOptions">The asyncOptions.</param>
		/// <returns>The task</returns>
		Task SetHighPowerModeAsync([CancelAsync] AsyncOptions asyncOptions);

		/// <summary>Sets the low power mode.</summary>
		/// <param name="asyncOptions">The asyncOptions.</param>
		/// <returns>The task</returns>
		Task SetLowPowerModeAsync([CancelAsync] AsyncOptions asyncOptions);

		/// <summary>Starts the specified asynchronous options.</summary>
		/// <param name="asyncOptions">The blocking token</param>
		/// <returns>The task</returns>
		Task StartAsync([CancelAsync] AsyncOptions asyncOptions);

		/// <summary>Stops the specified asynchronous options.</summary>
		/// <param name="asyncOptions">The asyncOptions.</param>
		/// <returns>The task</returns>
		Task StopAsync([CancelAsync] AsyncOptions asyncOptions);

		/// <summary>Synchronizes the data.</summary>
		/// <param name="asyncOptions">The asyncOptions.</param>
		/// <returns>The task</returns>
		Task SynchronizeDataAsync([CancelAsync] AsyncOptions asyncOptions);

		#endregion
	}
}
