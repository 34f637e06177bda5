/*
 * Shows the polygon regions of one safe zone on the map, one at a time, with previous and next
 * buttons cycling through them. The zone and the initially selected region come from intent extras
 * written by CreateIntent. OnCreate wires the views, calls AfterOnCreate to start the map load,
 * then picks the zone from the service and filters and sorts its regions. Drawing happens in
 * SelectSafeZone if the map is already ready, otherwise later in OnMapReady. Each draw removes the
 * previous polygon, draws the current one and fits the camera to its points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using SolteLio;
using SolteLio.Applications.Services;
using SolteLio.Messaging;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Linq;
using SolteLio.UI;
using AndroidBundle = Android.OS.Bundle;
using AndroidView = Android.Views.View;

namespace SafeZoneApp.UI.Map
{
    [Activity(Label = "SafeZone"
              , Icon = "@drawable/Icon"
              , RoundIcon = "@drawable/RoundIcon"
              , Theme = "@style/SolteLioTheme.Light"
              , ScreenOrientation = ScreenOrientation.Portrait
    )]
    public sealed class RegionsActivity : MapActivityBase
    {
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Index into _regions of the region shown, kept between 0 and Length - 1 by the
        /// wrap-around in the click handlers.
        /// </summary>
        private int _currentRegion;
        private Disposable _disposable;
        private AndroidView _nextButton;
        /// <summary>
        /// Polygon currently on the map, removed before the next is drawn. Null before the first
        /// draw, which makes DrawSelectedRegion move the camera instead of animating it.
        /// </summary>
        private Polygon _polygon;
        private AndroidView _previousButton;
        private TextView _regionLabel;
        /// <summary>
        /// Visible polygon regions of the selected zone in sorted order. Null if no zone matched or
        /// the zone has no regions.
        /// </summary>
        private XSafeZoneRegion[] _regions;
        private XSafeZone _selectedSafeZone;

        private ISafeZoneService SafeZoneService => Resolve<ISafeZoneService>();
        /// <summary>
        /// 30 dp converted to pixels for the screen density, used as padding around the fitted
        /// bounds.
        /// </summary>
        private int BoundsPadding => (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 30, Resources.DisplayMetrics);
        protected override int MapPanelId => Resource.Id.mapPanel;
        protected override int MapTypeButtonId => Resource.Id.mapTypeButton;
        /// <summary>
        /// Read back from the string extras that CreateIntent writes under the same keys.
        /// </summary>
        private XStringId RegionId => (XStringId)Intent.GetStringExtra("regionId");
        private XServerId SafeZoneId => (XServerId)Intent.GetStringExtra("selectedSafeZoneId");


        /// <summary>
        /// The extra keys here must match those read by RegionId and SafeZoneId.
        /// </summary>
        public static Intent CreateIntent([NotNull] Context context, [NotNull] XServerId safeZoneId, [NotNull] XStringId regionId)
        {
            var intent = new Intent(context, typeof(RegionsActivity));
            intent.PutExtra("selectedSafeZoneId", safeZoneId.ToString());
            intent.PutExtra("regionId", (string)regionId);

            return intent;
        }

        /// <summary>
        /// Keeps regions that are polygons and not marked hidden, with a missing hidden flag
        /// counting as visible. They are ordered by DisplayNameOrId, which sets the order the
        /// buttons step through.
        /// </summary>
        private static IEnumerable<XSafeZoneRegion> FilterRegions(IEnumerable<XSafeZoneRegion> regions)
        {
            return regions.Where(x => !(x.Fields.IsHidden ?? false)).Where(x => x.IsPolygon).OrderBy(x => x.DisplayNameOrId);
        }

        private void DrawSelectedRegion()
        {
            // Shows a placeholder when there is nothing to draw, including when no zone matched
            // and _regions is still null.
            if (_regions == null || _regions.Length == 0)
            {
                _regionLabel.SetText("No Regions", TextView.BufferType.Normal);
                return;
            }
            var region = _regions[_currentRegion];
            // The first draw jumps the camera to the region, and later draws after a button press
            // animate from the previous one.
            var animateCamera = _polygon != null;
            _polygon?.Remove();
            var displayName = region.DisplayNameOrId;
            _regionLabel.SetText(displayName, TextView.BufferType.Normal);
            // Null when the region has fewer than three usable coordinates. In that case the label
            // changes but the camera stays where it is.
            _polygon = DrawRegion(region);
            // The bounds cover every vertex, so for a square region they are its corner-to-corner
            // box, padded by BoundsPadding on each side.
            if (_polygon != null && _polygon.Points.Count() >= 2)
            {
                var latLngBoundsBuilder = new LatLngBounds.Builder();
                foreach (var latLng in _polygon.Points)
                    latLngBoundsBuilder.Include(latLng);

                var cameraUpdate = CameraUpdateFactory.NewLatLngBounds(latLngBoundsBuilder.Build(), BoundsPadding);
                if (animateCamera)
                    AnimateCamera(cameraUpdate);
                else
                    MoveCamera(cameraUpdate);
            }
        }

        protected override void OnCreate(AndroidBundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.RegionsActivity);
            SetToolbar(FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar));
            _regionLabel = FindViewById<TextView>(Resource.Id.regionLabel);
            _regionLabel.SetText("", TextView.BufferType.Normal);
            _nextButton = FindViewById(Resource.Id.nextButton);
            // Both buttons stay hidden unless SelectSafeZone finds more than one region to cycle
            // through.
            _nextButton.Visibility = ViewStates.Invisible;
            _nextButton.Click += OnNextClick;
            _previousButton = FindViewById(Resource.Id.previousButton);
            _previousButton.Visibility = ViewStates.Invisible;
            _previousButton.Click += OnPreviousClick;
            _disposable = new Disposable();
            _cancellationTokenSource = new CancellationTokenSource();
            // Must follow SetContentView, because the wrapper looks up the map type button in the
            // inflated layout.
            AfterOnCreate(savedInstanceState);
            // If the map is not ready yet, this only prepares the state, and OnMapReady does the
            // drawing later.
            SelectSafeZone(SafeZoneService.SafeZones);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            _cancellationTokenSource.Cancel();

            if (_disposable.Guard())
                using (_disposable)
                using (_cancellationTokenSource)
                {
                }
        }

        /// <summary>
        /// If no zone matched the intent, nothing is drawn here.
        /// </summary>
        protected override void OnMapReady()
        {
            if (_selectedSafeZone != null)
                DrawSelectedRegion();
        }

        private void SelectSafeZone(IEnumerable<XSafeZone> safeZones)
        {
            // Matches the intent's SafeZoneId; null if the service does not list that zone.
            _selectedSafeZone = FirstOrDefault();
            if (_selectedSafeZone != null)
            {
                UpdateTitle();
                if (!_selectedSafeZone.Regions.IsEmpty())
                {
                    // Defaults to the first region in sorted order. It is replaced below by the
                    // index of RegionId when that region survived filtering, so a hidden or
                    // non-polygon RegionId leaves it at 0.
                    _currentRegion = 0;
                    _regions = FilterRegions(_selectedSafeZone.Regions).ToArray();
                    if (_regions.Length > 1)
                    {
                        _previousButton.Visibility = ViewStates.Visible;
                        _nextButton.Visibility = ViewStates.Visible;
                    }

                    // Replaced only when RegionId is set and matches a filtered region, so
                    // otherwise the first region stays selected.
                    if (RegionId != null)
                        for (var i = 0; i < _regions.Length; i++)
                            if (_regions[i].Id == RegionId)
                                _currentRegion = i;
                }
            }

            // Draws now only if the map has already loaded; otherwise OnMapReady draws once it
            // does.
            if (IsMapReady)
                DrawSelectedRegion();

            // Returns the first zone in safeZones whose Id equals SafeZoneId, or null.
            XSafeZone FirstOrDefault()
            {
                foreach (var safeZone in safeZones)
                    if (safeZone.Id == SafeZoneId)
                        return safeZone;

                return null;
            }
        }

        /// <summary>
        /// Steps forward and wraps from last to first; with 3 regions, index 2 goes to 0.
        /// </summary>
        private void OnNextClick(object sender, EventArgs e)
        {
            if (_regions != null && _regions.Length > 1)
            {
                _currentRegion++;
                if (_currentRegion >= _regions.Length)
                    _currentRegion = 0;

                if (IsMapReady)
                    DrawSelectedRegion();
            }
        }

        /// <summary>
        /// Steps back and wraps from first to last; with 3 regions, index 0 goes to 2.
        /// </summary>
        private void OnPreviousClick(object sender, EventArgs e)
        {
            if (_regions != null && _regions.Length > 1)
            {
                _currentRegion--;
                if (_currentRegion < 0)
                    _currentRegion = _regions.Length - 1;

                if (IsMapReady)
                    DrawSelectedRegion();
            }
        }

        /// <summary>
        /// The title changes only when the zone's config has a data form; otherwise the activity
        /// label stays.
        /// </summary>
        private void UpdateTitle()
        {
            if (_selectedSafeZone.Config?.DataForm != null)
                SupportActionBar.Title = (string)_selectedSafeZone.Config.Fields.DisplayName;
        }
    }
}
