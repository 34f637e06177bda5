/*
 * Base for location managers: it keeps the dispatcher that is current at construction and hands
 * the subclass's StartCore and StopCore work to it through InvokeAsync.
 */
using System.Threading.Tasks;
using System.Reactive.Linq;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
namespace SolteLio.Selnora.Meridian
{
    public abstract class MeridianLocationManager
        : DisposableObject, IMeridianLocationManager
    {
        protected MeridianLocationManager()
        {
            // Read once here, so later StartAsync or StopAsync calls from other threads still use
            // this same dispatcher.
            Dispatcher = Threading.Dispatchers.Current;
        }
		protected IDispatcher Dispatcher { get; }
        [CancelAsync]
        public Task StartAsync(AsyncOptions asyncOptions)
        {
            return Dispatcher.InvokeAsync(StartCore);
        }

        [CancelAsync]
        public Task StopAsync(AsyncOptions asyncOptions)
        {
            return Dispatcher.InvokeAsync(StopCore);
        }

        protected abstract void StartCore();
        protected abstract void StopCore();
    }
}
