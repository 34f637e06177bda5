/*
 * Abstract base for a geolocation provider that can be started, stopped and switched between
 * high-power and low-power modes. It fixes the provider name to the NAO constant, and subclasses
 * supply availability and each asynchronous control operation.
 */
using SolteLio.Geography;
using SolteLio.Threading.Tasks;
using System.Threading.Tasks;

namespace SolteLio.Galraria.Nao
{
    [CancelAsync]
    public abstract class NaoGeoLocationProvider : GeoLocationProvider, IControllableGeoLocationProvider
    {
        public const string ProviderName = "NAO";

        /// <summary>
        /// Always returns the constant, so every subclass reports the same name.
        /// </summary>
        public string Name => ProviderName;

        public abstract bool IsAvailable { get; }

        public abstract Task StartAsync([CancelAsync] AsyncOptions asyncOptions);

        public abstract Task StopAsync([CancelAsync] AsyncOptions asyncOptions);

        public abstract Task SetHighPowerModeAsync([CancelAsync] AsyncOptions asyncOptions);

        public abstract Task SetLowPowerModeAsync([CancelAsync] AsyncOptions asyncOptions);
    }
}
