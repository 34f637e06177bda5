/*
 * Provides a base for services whose start, stop and power-mode requests are handed to a
 * dispatcher captured at construction. Subclasses implement only the synchronous Core methods, and
 * callers get tasks back. Data synchronization stays abstract and asynchronous.
 */
namespace SolteLio.Galraria.Nao
{
    using System.Threading.Tasks;

    using SolteLio.Diagnostics;
    using SolteLio.Threading;
    using SolteLio.Threading.Tasks;

    [CancelAsync]
    public abstract class NaoService : DisposableObject, INaoService
    {
        protected NaoService()
        {
            // This is captured once, so every Core call goes to the dispatcher that was current
            // when the instance was created, not to the caller's.
            this.Dispatcher = SolteLio.Threading.Dispatchers.Current;
        }

        protected IDispatcher Dispatcher { get; }

        [Trace(Categories.Nao.Model)]
        public Task SetHighPowerModeAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            return this.Dispatcher.InvokeAsync(this.SetHighPowerModeCore);
        }

        [Trace(Categories.Nao.Model)]
        public Task SetLowPowerModeAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            return this.Dispatcher.InvokeAsync(this.SetLowPowerModeCore);
        }

        [Trace(Categories.Nao.Model)]
        public Task StartAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            return this.Dispatcher.InvokeAsync(this.StartCore);
        }

        [Trace(Categories.Nao.Model)]
        public Task StopAsync([CancelAsync] AsyncOptions asyncOptions)
        {
            return this.Dispatcher.InvokeAsync(this.StopCore);
        }

        /// <summary>
        /// Unlike the other operations, subclasses supply the whole task here, and this class makes
        /// no dispatcher hop.
        /// </summary>
        [Trace(Categories.Nao.Model)]
        public abstract Task SynchronizeDataAsync([CancelAsync] AsyncOptions asyncOptions);

        protected abstract void SetHighPowerModeCore();

        protected abstract void SetLowPowerModeCore();

        protected abstract void StartCore();

        protected abstract void StopCore();
    }
}
