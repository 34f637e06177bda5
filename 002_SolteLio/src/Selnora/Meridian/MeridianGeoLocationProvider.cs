/*
 * Base for providers registered under the fixed name "meridian"; subclasses supply availability
 * and the start and stop behaviour.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Geography;
using SolteLio.Threading.Tasks;

namespace SolteLio.Selnora.Meridian
{
    public abstract class MeridianGeoLocationProvider : GeoLocationProvider, IControllableGeoLocationProvider, IGeoLocationProvider, IDisposable
    {
        /// <summary>
        /// The name is constant, so every subclass reports the same Name.
        /// </summary>
        public const string ProviderName = "meridian";

        public abstract bool IsAvailable { get; }

        public string Name => ProviderName;

        public abstract Task StartAsync([CancelAsync] AsyncOptions asyncOptions);

        public abstract Task StopAsync([CancelAsync] AsyncOptions asyncOptions);
    }
}
