using System;
using System.IO;
using SolteLio.Diagnostics;

namespace SolteLio.Gozio.Opus
{
    /// <summary>
    /// Android binding of the Gozio positioning SDK: keeps the map data in the app's files folder and
    /// hands the SDK's location reports to the shared manager.
    /// </summary>
    public class AndroidGozioLocationManager : GozioLocationManager
    {
        private readonly string _apiKey;

        public AndroidGozioLocationManager([NotNull] string apiKey)
        {
            _apiKey = apiKey;
        }

        private static string DataRoot => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Gozio");

        protected override string TargetZipDataDir => Path.Combine(DataRoot, "data");

        protected override string TargetUncompressedRoot => TargetZipDataDir;

        protected override string PlacesFilePath => Path.Combine(TargetUncompressedRoot, PlacesFilename);

        /// <summary>
        /// The map data zip is delivered into the app's Gozio folder; without it there is nothing to
        /// position against and null is returned.
        /// </summary>
        protected override string PlatformPrepareZipFile()
        {
            var zipFilePath = Path.Combine(DataRoot, GozioDataZipFilename);
            if (File.Exists(zipFilePath))
            {
                return zipFilePath;
            }

            Tracer.For(this).Warning($"Gozio map data '{zipFilePath}' is missing.");
            return null;
        }

        /// <summary>
        /// Creates the SDK service the shared manager initializes and starts next; runs on the main
        /// thread.
        /// </summary>
        protected override void StartPlatform()
        {
            LocationService = new AndroidGozioLocationService(new global::Gozio.Opus.GZMLocationService(global::Android.App.Application.Context, _apiKey, new LocationListener(this)));
        }

        /// <summary>
        /// Nothing to release here: the shared manager stops and disposes the SDK service, which
        /// holds the listener.
        /// </summary>
        protected override void StopPlatform()
        {
        }

        /// <summary>
        /// Bridges SDK callbacks to the manager; exceptions are logged so they never cross back into
        /// Java.
        /// </summary>
        private class LocationListener : Java.Lang.Object, global::Gozio.Opus.GZMLocationService.ILocationListener
        {
            private readonly AndroidGozioLocationManager _manager;

            public LocationListener(AndroidGozioLocationManager manager)
            {
                _manager = manager;
            }

            public void OnLocation(global::Gozio.Opus.GZMLocation location)
            {
                try
                {
                    _manager.OnLocationEvent(new AndroidGozioLocation(location));
                }
                catch (Exception ex)
                {
                    Tracer.For(this).With(ex).Error("Gozio location update failed.");
                }
            }
        }
    }
}
