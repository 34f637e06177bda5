/*
 * A location provider that can be started and stopped asynchronously. It exposes a name and an
 * availability flag and is disposable.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;

namespace SolteLio.Geography
{
	public interface IControllableGeoLocationProvider : IGeoLocationProvider, IDisposable
	{
		#region Properties
		string Name { get; }
		bool IsAvailable { get; }
		#endregion

		#region Methods
		Task StartAsync(AsyncOptions asyncOptions);
		Task StopAsync(AsyncOptions asyncOptions);
		#endregion
	}
}
