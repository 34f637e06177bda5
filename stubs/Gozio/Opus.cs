// Stand-in for the Gozio indoor positioning SDK (Opus engine) as the library calls it: it keeps the sites it is given, but no beacon is ever heard, so no location is reported and no site point converts to a position.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Gozio.Opus
{
	// One position report of the SDK; times are milliseconds since the Unix epoch.
	[Register ("com/gozio/opus/GZMLocation", DoNotGenerateAcw = true)]
	public class GZMLocation : Java.Lang.Object
	{
		public float Accuracy { get; set; }
		public int BuildingId { get; set; }
		public float CoreAccuracy { get; set; }
		public float CoreBearing { get; set; }
		public double CoreLatitude { get; set; }
		public double CoreLongitude { get; set; }
		public long CoreTimeStamp { get; set; }
		public int FloorId { get; set; }
		public float Heading { get; set; }
		public bool IsOffSite { get; set; }
		public string Provider { get; set; }
		public int Region { get; set; }
		public int SiteId { get; set; }
		public string SiteString { get; set; }
		public long TimeStamp { get; set; }
		public bool ValidCore { get; set; }
		public bool ValidIps { get; set; }
		public float X { get; set; }
		public float Y { get; set; }
	}

	[Register ("com/gozio/opus/GZMLocationService", DoNotGenerateAcw = true)]
	public class GZMLocationService : Java.Lang.Object
	{
		public const int IpsModeOff = 0;
		public const int IpsModeNavigation = 1;
		public const int IpsEventLocation = 1;

		public interface ILocationListener : IJavaObject
		{
			void OnLocation (GZMLocation location);
		}

		readonly Dictionary<int, (double Latitude, double Longitude, float Radius)> regions = new Dictionary<int, (double, double, float)> ();
		readonly ILocationListener listener;
		string dataPath;
		int mode;

		public GZMLocationService (Context context, string apiKey, ILocationListener listener)
		{
			this.listener = listener;
		}

		public bool IsStarted { get; private set; }

		public bool Initialize (int version, string path)
		{
			dataPath = path;
			return System.IO.Directory.Exists (path);
		}

		public bool SetMode (int mode, int events, int flags)
		{
			this.mode = mode;
			return true;
		}

		public void AddSiteRegion (int siteId, bool hasIps, bool hasOutdoorIps, double latitude, double longitude, float radius, float rotation) => regions [siteId] = (latitude, longitude, radius);
		public void AddSiteFiducial (int siteId, double latitude, double longitude, float x, float y) { }
		public void RemoveAllSiteRegions () => regions.Clear ();

		public void Start () => IsStarted = dataPath != null && mode != IpsModeOff;
		public void Stop () => IsStarted = false;

		// Replays a recorded session; there are no recordings here.
		public void ReplayStart (string fileName) { }

		// Without a positioning grid no site point has a position: the result is not valid.
		public GZMLocation GetLatLon (int siteId, double x, double y) => new GZMLocation { SiteId = siteId, X = (float) x, Y = (float) y, ValidCore = false };
	}
}
