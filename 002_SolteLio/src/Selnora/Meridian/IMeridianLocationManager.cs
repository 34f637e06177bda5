/*
 * Disposable location manager that is started and stopped asynchronously, each call taking
 * AsyncOptions marked with CancelAsync.
 */
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using System;

namespace SolteLio.Selnora.Meridian
{
	public interface IMeridianLocationManager : IDisposable
	{
		Task StartAsync([CancelAsync] AsyncOptions asyncOptions);
		Task StopAsync([CancelAsync] AsyncOptions asyncOptions);
	}
}
