/*
 * Wraps a map fragment: it loads the map asynchronously, draws safe-zone regions as coloured
 * polygons, moves the camera, feeds the map the device position and cycles the map type from a
 * button. AfterOnCreate restores the saved map type and asks the fragment for the map. The nested
 * callback waits until the map is both ready and fully loaded before calling OnMapReady, which
 * configures the map, sets IsMapReady and then invokes the owner's callback. Until then, camera
 * and drawing calls are ignored or return null. Disposal releases the button subscription, the
 * handler and the location provider.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.Util;
using Android.Widget;
using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.UI;
using AndroidView = Android.Views.View;
using AndroidBundle = Android.OS.Bundle;
using AndroidColor = Android.Graphics.Color;

namespace SafeZoneApp.UI.Map
{
    using Disposable = SolteLio.Disposable;

    public sealed class SolteLioMap : DisposableObject
    {
        private readonly Context _context;
        private readonly AndroidView _mapTypeButton;
        private readonly ImageView _mapTypeIcon;
        /// <summary>
        /// Owner callback, invoked at the end of OnMapReady once the map is configured.
        /// </summary>
        private readonly Action _onMapReady;
        private const string MapTypeName = "mapType";

        /// <summary>
        /// Shared by all instances. It rejects positions whose accuracy distance exceeds 1000, for
        /// the first update and later ones alike, and puts no limit on the time between updates.
        /// </summary>
        private static readonly GeoLocationFilter CurrentPositionFilter = new GeoLocationFilter(
            new GeoLocationFilterSettings
            {
                FirstUpdateMaxAccuracyDistance = 1000,
                MaxAccuracyDistance = 1000,
                MaxTimeBetweenUpdates = TimeSpan.MaxValue
            });

        /// <summary>
        /// An alpha of 25 out of 255 gives a fill about 10 percent opaque, so the map shows through
        /// a region. The strokes are fully opaque.
        /// </summary>
        private readonly int _blueFillColor = (int)new AndroidColor(0, 0, 255, 25);

        private readonly int _blueStrokeColor = (int)new AndroidColor(0, 0, 255);
        /// <summary>
        /// Filtered position stream owned by this object and disposed in OnDisposing.
        /// </summary>
        private readonly IGeoLocationProvider _currentPositionLocationProvider = GeoLocationProviderService.Provider
                .Filter(CurrentPositionFilter.AsSticky());

        private readonly Disposable _disposable = new Disposable();
        /// <summary>
        /// Green marks regions flagged as test; all others are blue.
        /// </summary>
        private readonly int _greenFillColor = (int)new AndroidColor(0, 255, 0, 25);

        private readonly int _greenStrokeColor = (int)new AndroidColor(0, 255, 0);
        /// <summary>
        /// Bound to the looper of the thread that constructs this object, and disposed with it.
        /// </summary>
        private readonly Android.OS.Handler _handler;
        private readonly SupportMapFragment _mapFragment;
        private GoogleMap _map;
        /// <summary>
        /// Held separately from the map so it can be restored or changed before the map exists, and
        /// then applied in OnMapReady.
        /// </summary>
        private int _mapType = GoogleMap.MapTypeNormal;

        public SolteLioMap([NotNull] Context context, [NotNull] AndroidView mapTypeButton, [NotNull] SupportMapFragment mapFragment, Action onMapReady)
        {
            _context = context;
            _mapFragment = mapFragment;
            _onMapReady = onMapReady;
            _mapTypeButton = mapTypeButton;
            // The returned subscription goes into _disposable, so the click handler is released in
            // OnDisposing.
            _disposable.Add(WeakEvent.Subscribe(x => _mapTypeButton.Click += x, x => _mapTypeButton.Click -= x, OnMapTypeClick));
            _mapTypeIcon = _mapTypeButton.FindViewById<ImageView>(Resource.Id.mapTypeImageView);
            _handler = new Android.OS.Handler(Android.OS.Looper.MyLooper());
        }

        private static IGeoLocationProviderService GeoLocationProviderService => AndroidSafeZoneAppStaticServices.Current.GeoLocationProviderService;

        /// <summary>
        /// 2 dp in pixels for the current density.
        /// </summary>
        private float StrokeWidth => TypedValue.ApplyDimension(ComplexUnitType.Dip, 2, _context.Resources.DisplayMetrics);
        public bool IsMapReady { get; private set; }

        /// <summary>
        /// Without this call the map is never requested and IsMapReady stays false.
        /// </summary>
        public void AfterOnCreate(AndroidBundle savedInstanceState)
        {
            // Falls back to the current value when the key is absent, as it is when the map was
            // not yet set at save time.
            if (savedInstanceState != null)
                _mapType = savedInstanceState.GetInt(MapTypeName, _mapType);

            _mapFragment.GetMapAsync(new OnMapReadyCallBack(this));
        }

        public void AnimateCamera([NotNull] CameraUpdate cameraUpdate)
        {
            if (!IsMapReady)
                return;

            _map.AnimateCamera(cameraUpdate);
        }

        /// <summary>
        /// Draws nothing and returns null for hidden regions, non-polygons, missing coordinates,
        /// fewer than three complete coordinates, or before the map is set.
        /// </summary>
        public Polygon DrawRegion([NotNull] XSafeZoneRegion region)
        {
            if (region.Fields.IsHidden ?? false)
                return null;

            if (!region.IsPolygon)
                return null;

            var coordinates = region.Polygon?.Coordinates;
            if (coordinates == null)
                return null;

            var isTest = region.Fields.IsTest ?? false;
            var polyOptions = new PolygonOptions();
            foreach (var coordinate in coordinates)
            {
                // Coordinates missing either part are skipped, so a ring of four points with one
                // incomplete still draws a triangle.
                if (!coordinate.Latitude.HasValue) continue;
                if (!coordinate.Longitude.HasValue) continue;

                polyOptions.Add(new LatLng(coordinate.Latitude.Value, coordinate.Longitude.Value));
            }

            polyOptions.InvokeStrokeColor(isTest ? _greenStrokeColor : _blueStrokeColor);
            polyOptions.InvokeFillColor(isTest ? _greenFillColor : _blueFillColor);
            polyOptions.InvokeStrokeWidth(StrokeWidth);
            // Checked after the skipping, because a polygon needs at least three vertices.
            if (polyOptions.Points.Count < 3)
                return null;

            return _map?.AddPolygon(polyOptions);
        }

        /// <summary>
        /// The returned polygons are discarded, so regions drawn here stay until the map is
        /// cleared.
        /// </summary>
        public void DrawSafeZones([NotNull] IEnumerable<XSafeZone> safeZones)
        {
            foreach (var safeZone in safeZones)
            foreach (var safeZoneRegion in safeZone.Regions)
                DrawRegion(safeZoneRegion);
        }

        /// <summary>
        /// Ignored until the map is set.
        /// </summary>
        public void MoveCamera([NotNull] CameraUpdate cameraUpdate) => _map?.MoveCamera(cameraUpdate);

        /// <summary>
        /// IsMapReady is set before the owner's callback runs, so the owner's helpers pass their
        /// readiness check inside it. The location source is set before my-location is enabled, so
        /// the map takes positions from the filtered provider.
        /// </summary>
        private void OnMapReady(GoogleMap map)
        {
            _map = map;
            IsMapReady = true;
            var locationSource = new SolteLioLocationSource(_currentPositionLocationProvider);
            _map.SetLocationSource(locationSource);
            _map.MyLocationEnabled = true;
            _map.MapType = _mapType;
            _mapTypeIcon.SetImageResource(Resource.Drawable.map_type_normal);

            // One listener serves both taps on the location dot and the my-location button.
            var onMyLocationClickListener = new OnMyLocationClickListener(this);
            _map.SetOnMyLocationClickListener(onMyLocationClickListener);
            _map.SetOnMyLocationButtonClickListener(onMyLocationClickListener);

            _onMapReady?.Invoke();
        }

        /// <summary>
        /// Cycles normal, satellite, hybrid and back to normal; from hybrid, the next press gives
        /// normal. It also works before the map loads by storing the choice that OnMapReady
        /// applies.
        /// </summary>
        private void OnMapTypeClick(object sender, EventArgs e)
        {
            switch (_mapType)
            {
                case GoogleMap.MapTypeNormal:
                    _mapType = GoogleMap.MapTypeSatellite;
                    break;
                case GoogleMap.MapTypeSatellite:
                    _mapType = GoogleMap.MapTypeHybrid;
                    break;
                case GoogleMap.MapTypeHybrid:
                    _mapType = GoogleMap.MapTypeNormal;
                    break;
                default:
                    // An unexpected type is logged and left unchanged.
                    this.For().Error($"Unknown map type: {_map?.MapType}");
                    break;
            }

            SetMapTypeResource();
            if (_map != null)
                _map.MapType = _mapType;
        }

        public void OnSaveInstanceState([NotNull] AndroidBundle outState)
        {
            // Writes nothing until the map is set, so a restore before then keeps the current
            // map type.
            if (_map != null)
                outState.PutInt(MapTypeName, _mapType);
        }

        /// <summary>
        /// The nested using blocks dispose the provider, then the handler, then _disposable, and
        /// each is still disposed if an inner one throws.
        /// </summary>
        protected override void OnDisposing()
        {
            using (_disposable)
            using (_handler)
            using (_currentPositionLocationProvider)
            {
            }

            base.OnDisposing();
        }

        private void SetMapTypeResource()
        {
            switch (_mapType)
            {
                case GoogleMap.MapTypeNormal:
                    _mapTypeIcon.SetImageResource(Resource.Drawable.map_type_normal);
                    break;
                case GoogleMap.MapTypeSatellite:
                    _mapTypeIcon.SetImageResource(Resource.Drawable.map_type_satellite);
                    break;
                case GoogleMap.MapTypeHybrid:
                    _mapTypeIcon.SetImageResource(Resource.Drawable.map_type_hybrid);
                    break;
                default:
                    this.For().Error($"Unknown map type: {_map?.MapType}");
                    break;
            }
        }

        /// <summary>
        /// Holds back the owner's ready call until the map has also finished loading. OnMapReady
        /// registers this object as the loaded callback. OnMapLoaded clears that registration, so a
        /// later load event cannot call the owner again, and then hands the map on.
        /// </summary>
        private class OnMapReadyCallBack : Java.Lang.Object, IOnMapReadyCallback, GoogleMap.IOnMapLoadedCallback
        {
            private readonly SolteLioMap _solteLioMap;
            private GoogleMap _googleMap;

            public OnMapReadyCallBack(SolteLioMap solteLioMap) => _solteLioMap = solteLioMap;

            public void OnMapLoaded()
            {
                _googleMap.SetOnMapLoadedCallback(null);
                _solteLioMap.OnMapReady(_googleMap);
            }

            public void OnMapReady([NotNull] GoogleMap googleMap)
            {
                _googleMap = googleMap;
                _googleMap.SetOnMapLoadedCallback(this);
            }
        }

        /// <summary>
        /// Keeps position values inside valid coordinate ranges before they reach the map.
        /// </summary>
        private class OnMyLocationClickListener : Java.Lang.Object, GoogleMap.IOnMyLocationButtonClickListener, GoogleMap.IOnMyLocationClickListener
        {
            private readonly SolteLioMap _solteLioMap;

            public OnMyLocationClickListener(SolteLioMap solteLioMap) => _solteLioMap = solteLioMap;

            /// <summary>
            /// Clamps the tapped location in place.
            /// </summary>
            public void OnMyLocationClick(Location location) => SanitiseMutable(location);

            /// <summary>
            /// Returning true consumes the tap, so with no known position nothing happens.
            /// Returning false after animating also lets the map run its default centring.
            /// </summary>
            public bool OnMyLocationButtonClick()
            {
                var geoLocation = GeoLocationProviderService.Provider.Current;
                if (geoLocation == null)
                    return true;

                _solteLioMap.AnimateCamera(CameraUpdateFactory.NewLatLng(new LatLng(SanitiseLatitude(geoLocation.Latitude), SanitiseLongitude(geoLocation.Longitude))));

                return false;
            }

            private static void SanitiseMutable(Location location)
            {
                location.Latitude = SanitiseLatitude(location.Latitude);
                location.Longitude = SanitiseLongitude(location.Longitude);
            }

            /// <summary>
            /// Clamps to -90..90; for example, 91.5 becomes 90.
            /// </summary>
            private static double SanitiseLatitude(double latitude)
            {
                if (latitude < -90)
                    return -90;
                if (latitude > 90)
                    return 90;
                return latitude;
            }

            /// <summary>
            /// Clamps to -180..180 rather than wrapping, so 190 becomes 180, not -170.
            /// </summary>
            private static double SanitiseLongitude(double longitude)
            {
                if (longitude < -180)
                    return -180;
                if (longitude > 180)
                    return 180;
                return longitude;
            }
        }
    }
}
