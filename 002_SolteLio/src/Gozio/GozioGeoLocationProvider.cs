/*
 * Base for providers that turn Gozio positioning fixes into platform GeoLocation values.
 * Subclasses supply availability and start/stop, and call CreateGeoLocation with a fix and its
 * resolved context.
 */
using System.Threading.Tasks;
using SolteLio.Gozio;
using SolteLio.Reactive;
using SolteLio.Threading.Tasks;
using SolteLio.Geography;


namespace SolteLio.Gozio
{
    public abstract class GozioGeoLocationProvider : GeoLocationProvider, IControllableGeoLocationProvider
    {
        public const string ProviderName = "gozio";

        public string Name => ProviderName;

        public abstract bool IsAvailable { get; }

        public abstract Task StartAsync(AsyncOptions asyncOptions);
        public abstract Task StopAsync(AsyncOptions asyncOptions);

        protected static GeoLocation CreateGeoLocation(IGozioLocation location, GozioLocationEventContext context)
        {
            // Fixes without a valid core position give null, so callers must handle a missing
            // location.
            if (location == null || !location.ValidCore) return null;

            var accuracyInFeet = location.Accuracy;
            // Accuracy is converted from feet to meters and floored at 1 m: 32.8 ft gives 10 m,
            // while 2 ft gives 0.61 m and becomes 1.
            var accuracyInMeters = accuracyInFeet / 3.28f;
            var horizontalError = accuracyInMeters < 1f ? 1f : accuracyInMeters;

            var geoLocation = new GeoLocationBuilder
            {
                Latitude = context.Latitude,
                Longitude = context.Longitude,
                Timestamp = location.TimeStamp,
                Level = context.Floor.LevelIndex,
                HorizontalAccuracy = horizontalError,
                VerticalAccuracy = horizontalError,
                Provider = ProviderName,
                Floor = context.Floor.Name ?? context.Floor.ShortName,
            }.ToLocation();

            return geoLocation;
        }
    }
}
