/*
 * Hosts a map fragment in the panel a subclass names and forwards drawing and camera calls to a
 * SolteLioMap wrapper. OnCreate adds the fragment on first launch, or finds it again by tag after
 * recreation. The subclass must then call AfterOnCreate, which builds the wrapper around that
 * fragment and the map type button and starts the asynchronous map load. Once the map has loaded,
 * the wrapper calls OnMapReady, which subclasses override to begin drawing. OnResume closes the
 * activity when the device cannot initialise maps.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.UI;
using AndroidBundle = Android.OS.Bundle;
using AndroidView = Android.Views.View;
using SolteLio;

namespace SafeZoneApp.UI.Map
{
    public abstract class MapActivityBase : SolteLioActivity
    {
        /// <summary>
        /// Created in AfterOnCreate and null until then, which IsMapReady treats as not ready.
        /// </summary>
        private SolteLioMap _solteLioMap;
        /// <summary>
        /// Set in OnCreate, so it is assigned before AfterOnCreate passes it to the wrapper.
        /// </summary>
        private SupportMapFragment _mapFragment;

        protected abstract int MapPanelId { get; }

        protected abstract int MapTypeButtonId { get; }

        public bool IsMapReady => _solteLioMap != null && _solteLioMap.IsMapReady;

        /// <summary>
        /// Must run after OnCreate and after the layout holding MapTypeButtonId is inflated,
        /// because the button is looked up here and the wrapper searches it for the icon.
        /// </summary>
        protected void AfterOnCreate(AndroidBundle savedInstanceState)
        {
            _solteLioMap = new SolteLioMap(this, FindViewById(MapTypeButtonId), _mapFragment, OnMapReady);
            _solteLioMap.AfterOnCreate(savedInstanceState);
            Disposable.Add(_solteLioMap);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        protected void AnimateCamera([NotNull] CameraUpdate cameraUpdate)
        {
            // These wrappers throw before the map is ready, whereas SolteLioMap itself ignores or
            // null-checks such calls.
            if (!IsMapReady)
                throw new InvalidOperationException("Map not ready");

            _solteLioMap.AnimateCamera(cameraUpdate);
        }

        protected Polygon DrawRegion([NotNull] XSafeZoneRegion region)
        {
            if (!IsMapReady)
                throw new InvalidOperationException("Map not ready");

            return _solteLioMap.DrawRegion(region);
        }

        protected void DrawSafeZones([NotNull] IEnumerable<XSafeZone> safeZones)
        {
            if (!IsMapReady)
                throw new InvalidOperationException("Map not ready");

            _solteLioMap.DrawSafeZones(safeZones);
        }

        protected void MoveCamera([NotNull] CameraUpdate cameraUpdate)
        {
            if (!IsMapReady)
                throw new InvalidOperationException("Map not ready");

            _solteLioMap.MoveCamera(cameraUpdate);
        }

        protected override void OnCreate(AndroidBundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A null bundle means a fresh launch, so the fragment is created and committed. After
            // recreation the fragment manager has already restored it, so it is found by the same
            // tag instead of adding a second one.
            if (savedInstanceState == null)
            {
                _mapFragment = SupportMapFragment.NewInstance(new GoogleMapOptions());
                FragmentTransaction fragTx = SupportFragmentManager.BeginTransaction();
                fragTx.Add(MapPanelId, _mapFragment, "SupportMapFragment");
                fragTx.Commit();
            }
            else
            {
                var fragment = SupportFragmentManager.FindFragmentByTag("SupportMapFragment");
                _mapFragment = fragment.JavaCast<SupportMapFragment>();
            }
        }

        protected virtual void OnMapReady()
        {
        }

        /// <summary>
        /// The up arrow enabled in AfterOnCreate simply closes this activity.
        /// </summary>
        public override bool OnOptionsItemSelected([NotNull] IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Finish();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Any result other than Success shows a message and finishes the activity, so no map
            // code runs on a device without map support.
            var isMapAvailable = MapsInitializer.Initialize(Application.ApplicationContext);
            if (isMapAvailable != ConnectionResult.Success)
            {
                Toast.MakeText(this, "Map not currently available on this device", ToastLength.Long).Show();
                Finish();
            }
        }

        protected override void OnSaveInstanceState(AndroidBundle outState)
        {
            base.OnSaveInstanceState(outState);
            // Assumes AfterOnCreate has already run, since _solteLioMap is created there.
            _solteLioMap.OnSaveInstanceState(outState);
        }
    }
}
