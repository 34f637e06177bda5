/*
 * Prepares Gozio map data and runs a location service that turns raw indoor positions into site,
 * building and floor events. StartAsync and StopAsync move onto the captured dispatcher. StartCore
 * unpacks the zip the platform supplies, parses the places file into sites and patches two sites'
 * rotations. It then registers each site region and fiducial with LocationService and starts it.
 * OnLocationEvent filters incoming locations, converts X/Y to latitude/longitude through the
 * service, finds the matching floor in _sites and publishes to OnLocationChanged subscribers.
 */
using SolteLio.Applications.Core.Diagnostics;
using SolteLio.Data;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms.GoogleMaps;

namespace SolteLio.Gozio
{
    public abstract class GozioLocationManager : DisposableObject, IGozioLocationManager
    {
        protected const string PlacesFilename = "places.json";
        protected const string GozioDataZipFilename = "gozio-data.zip";
        /// <summary>
        /// Passed to LocationService.Initialize in StartCore.
        /// </summary>
        private const int MapDataVersion = 4;

        /// <summary>
        /// An empty list while starting, null if parsing fails, then a lazy Select sequence, so the
        /// rotation patch reruns on every enumeration; it only assigns fixed values, so rerunning
        /// gives the same result.
        /// </summary>
        private IEnumerable<GozioSite> _sites;
        private IEnumerable<GozioSiteFiducial> _siteFiducials;

        protected abstract void StartPlatform();
        protected abstract void StopPlatform();

        protected abstract string TargetZipDataDir { get; }
        protected abstract string TargetUncompressedRoot { get; }

        /// <summary>
        /// Backs OnLocationChanged and is disposed in OnDisposing.
        /// </summary>
        readonly WeakSubject<GozioLocationEvent> _locationChanged = new WeakSubject<GozioLocationEvent>();

        protected GozioLocationManager()
        {
            // Captures the constructing thread's dispatcher; StartAsync and StopAsync run their
            // work on it.
            Dispatcher = Dispatchers.Current;
        }

        protected override void OnDisposing()
        {
            // Stops the service before the using blocks dispose the subject and the service; a
            // null LocationService is skipped by both.
            LocationService?.Stop();

            using (_locationChanged)
            using (LocationService)
            { }

            base.OnDisposing();
        }

        protected IDispatcher Dispatcher { get; }

        /// <summary>
        /// Walks site, then building, then floor by id with null propagation, so a miss at any
        /// level returns null, e.g. a known site and building with an unknown floorId; for
        /// duplicate ids the first match wins.
        /// </summary>
        protected static GozioLocationEventContext SitesToContext(int siteId, int buildingId, int floorId, IEnumerable<GozioSite> sites, double latitude, double longitude)
        {
            var site = sites.FirstOrDefault(site => site.SiteId == siteId);
            var building = site?.Buildings.FirstOrDefault(building => building.BuildingId == buildingId);
            var floor = building?.Floors.FirstOrDefault(floor => floor.FloorId == floorId);

            if (floor == null)
            {
                return null;
            }

            return new GozioLocationEventContext(site, building, floor, latitude, longitude);
        }

        protected static bool IsPlacesFile(string fileName)
        {
            // Null-safe and case-insensitive, so "PLACES.JSON" also matches.
            return fileName != null && fileName.Equals(PlacesFilename, StringComparison.OrdinalIgnoreCase);
        }

        private static IEnumerable<GozioSite> ParsePlacesFile(string placesFilePath)
        {
            var parser = new GozioPlacesParser();
            var sites = parser.ParseJson(placesFilePath);

            // Null and empty results both become null, which StartCore treats as a parse failure.
            if (sites == null || sites.IsEmpty())
            {
                return null;
            }

            return sites;
        }

        /// <summary>
        /// Mutates each site in place inside Select, so the assignments happen only when the result
        /// is enumerated.
        /// </summary>
        private static IEnumerable<GozioSite> PatchMelriraSites(IEnumerable<GozioSite> sites)
        {
            // Patch the rotation values for sites whose data has an error
            return sites.Select(site =>
            {
                if (site.SiteId == 6)
                {
                    site.SiteRotation = 312.9f; // 360 - 47.1
                }

                if (site.SiteId == 7)
                {
                    site.SiteRotation = 358.8f; // 360 - 1.2
                }

                return site;
            });
        }

        [CLSCompliant(false)]
        protected IGozioLocationService LocationService { get; set; }

        private static IEnumerable<GozioSiteFiducial> DefaultSiteFiducials
        {
            get
            {
                // Builds a new list on each get; the first arguments, 7 and 6, match the ids
                // patched above, and StartCore hands each entry to AddSiteFiducial.
                var fiducials = new List<GozioSiteFiducial>();

                fiducials.Add(new GozioSiteFiducial(7, 33.804169, -84.414485, 956.6919f, 830.4137f));
                fiducials.Add(new GozioSiteFiducial(6, 33.80906350075812, -84.39493733743237, 1839.1f, 2133.6f));

                return fiducials;
            }
        }

        public Task StartAsync([CancelAsync]AsyncOptions asyncOptions)
        {
            // Runs StartCore on the dispatcher captured at construction.
            return Dispatcher.InvokeAsync(StartCore);
        }

        private async void StartCore()
        {
            // Initialize the sites
            _sites = new List<GozioSite>();

            var zipFilePath = PlatformPrepareZipFile();
            if (zipFilePath == null)
            {
                Tracer.For(this).Error("Could not prepare the zip file for Gozio");
                return;
            }

            // Extraction and parsing run on the thread pool; false means ExtractZip already logged
            // the exception.
            var zipLoaded = await Task.Run(() => ExtractZip(zipFilePath, TargetZipDataDir));
            if (!zipLoaded)
            {
                Tracer.For(this).Error("Could not extract Gozio zip file");
                return;
            }

            _sites = await Task.Run(() => ParsePlacesFile(PlacesFilePath));

            if (_sites == null)
            {
                Tracer.For(this).Error("Could not parse places.json file");
                return;
            }

            _sites = PatchMelriraSites(_sites);

            _siteFiducials = DefaultSiteFiducials;

            // StartPlatform runs synchronously on the main dispatcher, and LocationService is used
            // right after it, so the service must be assigned by then.
            Dispatchers.Main.Invoke(StartPlatform);

            // NOTE: locationRootPath is the directory that contains all the GPSSite_LocationId_locationDescription.dat directories.
            LocationService.Initialize(MapDataVersion, TargetUncompressedRoot);

            foreach (var site in _sites)
            {
                LocationService.AddSiteRegion(site.SiteId, site.HasIps, site.HasOutdoorIps, site.Lat, site.Lon, site.Radius, site.SiteRotation);
            }

            foreach (var siteFiducial in _siteFiducials)
            {
                LocationService.AddSiteFiducial(siteFiducial.SiteId, siteFiducial.Latitude, siteFiducial.Longitude, siteFiducial.X, siteFiducial.Y);
            }

            // The mode is set only after all regions and fiducials are registered and before
            // Start.
            LocationService.SetMode(LocationService.IpsModeNavigation, LocationService.IpsEventLocation, 0);
            LocationService.Start();
        }

        protected abstract string PlatformPrepareZipFile();

        protected abstract string PlacesFilePath { get; }

        public Task StopAsync([CancelAsync]AsyncOptions asyncOptions)
        {
            return Dispatcher.InvokeAsync(StopCore);
        }

        private void StopCore()
        {
            // Unlike StartPlatform, this runs on the captured dispatcher rather than the main one.
            StopPlatform();

            LocationService?.Stop();
            LocationService?.RemoveAllSiteRegions();

            using (LocationService)
            { }

            // With the service null, OnLocationEvent ignores later events and OnDisposing skips
            // the service.
            LocationService = null;
        }

        protected bool ExtractZip(string zipFilePath, string targetDirectory)
        {
            try
            {
                // Any exception, such as a missing or corrupt archive, is logged and reported as
                // false rather than propagated.
                var fz = new FastZip();
                fz.ExtractZip(zipFilePath, targetDirectory, null);
                return true;
            }
            catch (Exception e)
            {
                Tracer.For(this).With(e).Error($"Failed to extract Gozio zip file.");
                return false;
            }
        }

        /// <summary>
        /// Drops events when no service exists, when IPS is invalid, or when the service cannot
        /// give latitude/longitude; an unmatched site/building/floor is logged but not published.
        /// </summary>
        public void OnLocationEvent(IGozioLocation location)
        {
            if (LocationService == null)
            {
                return;
            }

            if (!location.ValidIps)
            {
                Tracer.For(this).Verbose($"Gozio.OnLocationEvent returned a location without a valid IPS - skipping: {location}");
                return;
            }

            var latLon = GetLatLon(location);
            if (latLon == null)
            {
                return;
            }

            var context = SitesToContext(location.SiteId, location.BuildingId, location.FloorId, _sites, latLon.Value.latitude, latLon.Value.longitude);
            if (context == null)
            {
                Tracer.For(this).Warning($"Couldn't find contextual information for GZMLocation event {location.SiteId}/{location.BuildingId}/{location.FloorId} - skipping");
            }
            else
            {
                _locationChanged.OnNext(new GozioLocationEvent(location, context));
            }

            // Logged for both published and unmatched events; in the unmatched case Floor is null.
            Tracer.For(this).Verbose($"Floor={context?.Floor?.Name} {location}");
        }

        private (double latitude, double longitude)? GetLatLon(IGozioLocation inputLocation)
        {
            // Asks the service to convert the site-relative X/Y into latitude/longitude; the
            // default null return signals failure to the caller.
            var adjustedLocation = LocationService.GetLatLon(inputLocation.SiteId, inputLocation.X, inputLocation.Y);
            if (!adjustedLocation.ValidCore)
            {
                Tracer.For(this).Warning("Gozio.OnLocationEvent returned a location without Lat/Long - skipping");
                return default;
            }

            return (adjustedLocation.CoreLatitude, adjustedLocation.CoreLongitude);
        }

        /// <summary>
        /// Subscribers only receive events whose site, building and floor were all found.
        /// </summary>
        public IObservable<GozioLocationEvent> OnLocationChanged => _locationChanged.Subscriber;
    }
}
