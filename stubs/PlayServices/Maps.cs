// Stand-in for the Google Maps Android API (com.google.android.gms.maps) as the SafeZone map screens call it: a map in memory that is ready and loaded at once, keeps its camera, type and polygons, and takes its blue dot from the location source it is given; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Gms.Maps
{
	public interface IOnMapReadyCallback : IJavaObject
	{
		void OnMapReady (GoogleMap googleMap);
	}

	public interface ILocationSourceOnLocationChangedListener : IJavaObject
	{
		void OnLocationChanged (Android.Locations.Location location);
	}

	public interface ILocationSource : IJavaObject
	{
		void Activate (ILocationSourceOnLocationChangedListener listener);
		void Deactivate ();
	}

	[Register ("com/google/android/gms/maps/GoogleMapOptions", DoNotGenerateAcw = true)]
	public sealed class GoogleMapOptions : Java.Lang.Object
	{
	}

	// The maps library is part of the installed play services, which are available.
	public static class MapsInitializer
	{
		public static int Initialize (Context context) => Android.Gms.Common.ConnectionResult.Success;
	}

	// Moves the camera to a new target (and zoom) from where it is.
	[Register ("com/google/android/gms/maps/CameraUpdate", DoNotGenerateAcw = true)]
	public sealed class CameraUpdate : Java.Lang.Object
	{
		internal CameraUpdate (Func<CameraPosition, CameraPosition> apply) { Apply = apply; }
		internal Func<CameraPosition, CameraPosition> Apply { get; }
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewLatLng (LatLng latLng) => new CameraUpdate (p => new CameraPosition (latLng, p.Zoom));
		public static CameraUpdate NewLatLngZoom (LatLng latLng, float zoom) => new CameraUpdate (p => new CameraPosition (latLng, zoom));
		/// <summary>
		/// Padding is ignored and the zoom is kept, while the real update picks the largest zoom
		/// that fits the bounds inside the padding.
		/// </summary>
		public static CameraUpdate NewLatLngBounds (LatLngBounds bounds, int padding) => new CameraUpdate (p => new CameraPosition (bounds.Center, p.Zoom));
	}

	[Register ("com/google/android/gms/maps/GoogleMap", DoNotGenerateAcw = true)]
	public sealed class GoogleMap : Java.Lang.Object
	{
		public const int MapTypeNone = 0;
		public const int MapTypeNormal = 1;
		public const int MapTypeSatellite = 2;
		public const int MapTypeTerrain = 3;
		public const int MapTypeHybrid = 4;

		public interface IOnMapLoadedCallback : IJavaObject
		{
			void OnMapLoaded ();
		}

		public interface IOnMyLocationButtonClickListener : IJavaObject
		{
			bool OnMyLocationButtonClick ();
		}

		public interface IOnMyLocationClickListener : IJavaObject
		{
			void OnMyLocationClick (Android.Locations.Location location);
		}

		readonly List<Polygon> polygons = new List<Polygon> ();
		ILocationSource locationSource;
		bool myLocationEnabled;

		internal GoogleMap () { }

		public int MapType { get; set; } = MapTypeNormal;
		public CameraPosition CameraPosition { get; private set; } = new CameraPosition (new LatLng (0, 0), 2);
		public IReadOnlyList<Polygon> Polygons => polygons;
		public Android.Locations.Location MyLocation { get; private set; }
		public IOnMyLocationClickListener MyLocationClickListener { get; private set; }
		public IOnMyLocationButtonClickListener MyLocationButtonClickListener { get; private set; }

		// The tiles are there at once: a callback set is told the map has loaded.
		public void SetOnMapLoadedCallback (IOnMapLoadedCallback callback) => callback?.OnMapLoaded ();

		public void MoveCamera (CameraUpdate update) => CameraPosition = update.Apply (CameraPosition);

		/// <summary>
		/// The move is instant here, with no animation, unlike the real map.
		/// </summary>
		public void AnimateCamera (CameraUpdate update) => MoveCamera (update);

		public Polygon AddPolygon (PolygonOptions options)
		{
			var polygon = new Polygon (this, options);
			polygons.Add (polygon);
			return polygon;
		}

		internal void Remove (Polygon polygon) => polygons.Remove (polygon);

		public void SetLocationSource (ILocationSource source)
		{
			if (myLocationEnabled)
				locationSource?.Deactivate ();
			locationSource = source;
			if (myLocationEnabled)
				locationSource?.Activate (new MyLocationListener (this));
		}

		// The blue dot follows the location source while enabled.
		public bool MyLocationEnabled {
			get => myLocationEnabled;
			set {
				if (myLocationEnabled == value)
					return;
				myLocationEnabled = value;
				// With no location source set, nothing is activated and MyLocation stays null,
				// while the real map then uses its built-in location provider.
				if (value)
					locationSource?.Activate (new MyLocationListener (this));
				else
					locationSource?.Deactivate ();
			}
		}

		public void SetOnMyLocationClickListener (IOnMyLocationClickListener listener) => MyLocationClickListener = listener;

		public void SetOnMyLocationButtonClickListener (IOnMyLocationButtonClickListener listener) => MyLocationButtonClickListener = listener;

		sealed class MyLocationListener : Java.Lang.Object, ILocationSourceOnLocationChangedListener
		{
			readonly GoogleMap map;
			public MyLocationListener (GoogleMap map) { this.map = map; }
			public void OnLocationChanged (Android.Locations.Location location) => map.MyLocation = location;
		}
	}

	// A fragment holding one map; the map is handed to callbacks once the fragment asks for it.
	[Register ("com/google/android/gms/maps/SupportMapFragment", DoNotGenerateAcw = true)]
	public class SupportMapFragment : AndroidX.Fragment.App.Fragment
	{
		readonly GoogleMap map = new GoogleMap ();

		public static SupportMapFragment NewInstance (GoogleMapOptions options) => new SupportMapFragment ();

		/// <summary>
		/// The callback runs at once and synchronously here, while the real fragment calls it on
		/// the main thread once the map is ready.
		/// </summary>
		public void GetMapAsync (IOnMapReadyCallback callback) => callback.OnMapReady (map);
	}
}

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/LatLng", DoNotGenerateAcw = true)]
	public sealed class LatLng : Java.Lang.Object
	{
		/// <summary>
		/// Values are stored as given, while the real LatLng clamps latitude to -90..90 and wraps
		/// longitude into -180..180.
		/// </summary>
		public LatLng (double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		public double Latitude { get; }
		public double Longitude { get; }
		public override bool Equals (object obj) => obj is LatLng other && other.Latitude == Latitude && other.Longitude == Longitude;
		public override int GetHashCode () => HashCode.Combine (Latitude, Longitude);
	}

	[Register ("com/google/android/gms/maps/model/CameraPosition", DoNotGenerateAcw = true)]
	public sealed class CameraPosition : Java.Lang.Object
	{
		public CameraPosition (LatLng target, float zoom) { Target = target; Zoom = zoom; }
		public LatLng Target { get; }
		public float Zoom { get; }
	}

	[Register ("com/google/android/gms/maps/model/LatLngBounds", DoNotGenerateAcw = true)]
	public sealed class LatLngBounds : Java.Lang.Object
	{
		public LatLngBounds (LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }
		public LatLng Southwest { get; }
		public LatLng Northeast { get; }
		/// <summary>
		/// This is a plain average, unlike the real bounds, whose center allows for a span that
		/// crosses the 180th meridian.
		/// </summary>
		public LatLng Center => new LatLng ((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);

		public sealed class Builder : Java.Lang.Object
		{
			readonly List<LatLng> points = new List<LatLng> ();

			public Builder Include (LatLng point) { points.Add (point); return this; }

			public LatLngBounds Build ()
			{
				if (points.Count == 0)
					throw new Java.Lang.RuntimeException ("No included points");
				return new LatLngBounds (
					new LatLng (points.Min (p => p.Latitude), points.Min (p => p.Longitude)),
					new LatLng (points.Max (p => p.Latitude), points.Max (p => p.Longitude)));
			}
		}
	}

	[Register ("com/google/android/gms/maps/model/PolygonOptions", DoNotGenerateAcw = true)]
	public sealed class PolygonOptions : Java.Lang.Object
	{
		public IList<LatLng> Points { get; } = new List<LatLng> ();
		public int StrokeColor { get; private set; }
		public int FillColor { get; private set; }
		public float StrokeWidth { get; private set; } = 10;

		public PolygonOptions Add (LatLng point) { Points.Add (point); return this; }
		public PolygonOptions InvokeStrokeColor (int color) { StrokeColor = color; return this; }
		public PolygonOptions InvokeFillColor (int color) { FillColor = color; return this; }
		public PolygonOptions InvokeStrokeWidth (float width) { StrokeWidth = width; return this; }
	}

	[Register ("com/google/android/gms/maps/model/Polygon", DoNotGenerateAcw = true)]
	public sealed class Polygon : Java.Lang.Object
	{
		readonly Android.Gms.Maps.GoogleMap map;

		internal Polygon (Android.Gms.Maps.GoogleMap map, PolygonOptions options)
		{
			this.map = map;
			Points = options.Points.ToList ();
			StrokeColor = options.StrokeColor;
			FillColor = options.FillColor;
			StrokeWidth = options.StrokeWidth;
		}

		public IList<LatLng> Points { get; set; }
		public int StrokeColor { get; set; }
		public int FillColor { get; set; }
		public float StrokeWidth { get; set; }

		public void Remove () => map.Remove (this);
	}
}

namespace Android.Gms.Location
{
	public interface ILocationListener : IJavaObject
	{
		void OnLocationChanged (Android.Locations.Location location);
	}
}
