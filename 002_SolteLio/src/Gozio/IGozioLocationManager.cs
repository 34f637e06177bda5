using System;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;

namespace SolteLio.Gozio
{
	/// <summary>
	/// Manages the location for the application
	/// </summary>
	public interface IGozioLocationManager : IDisposable
	{
		/// <summary>
		/// Starts the location management
		/// </summary>
		/// <param name="asyncOptions">The options to async.</param>
		/// <returns>A task</returns>
		Task StartAsync([CancelAsync]AsyncOptions asyncOptions);

		/// <summary>
		/// Stops the location management
		/// </summary>
		/// <param name="asyncOptions">The options to async.</param>
		/// <returns>A task</returns>
		Task StopAsync([CancelAsync]AsyncOptions asyncOptions);
	}
}
