// Stand-in for Google Play services (android.gms common, location and activity recognition) as the library calls them: services are available; the device's location is the one a run moves it to (LocationServices.MoveDevice), heard by the requested callbacks and pending intents and checked against the registered geofences; no activity update arrives.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Common
{
	public static class ConnectionResult
	{
		public const int Success = 0;
		public const int ServiceMissing = 1;
		public const int ServiceVersionUpdateRequired = 2;
		public const int ServiceDisabled = 3;
	}

	[Register ("com/google/android/gms/common/GoogleApiAvailability", DoNotGenerateAcw = true)]
	public class GoogleApiAvailability : Java.Lang.Object
	{
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability ();

		/// <summary>
		/// Services always report as available in this stub, unlike Play services, which returns
		/// the device's actual status code, such as ServiceMissing.
		/// </summary>
		public int IsGooglePlayServicesAvailable (Context context) => ConnectionResult.Success;
		public bool IsUserResolvableError (int errorCode) => errorCode == ConnectionResult.ServiceMissing || errorCode == ConnectionResult.ServiceVersionUpdateRequired || errorCode == ConnectionResult.ServiceDisabled;
		public bool ShowErrorDialogFragmentWithNegativeButton (Activity activity, int errorCode, int requestCode) => false;
	}
}

namespace Android.Gms.Location
{
	using Android.Locations;

	[Register ("com/google/android/gms/location/LocationRequest", DoNotGenerateAcw = true)]
	public sealed class LocationRequest : Java.Lang.Object
	{
		public const int PriorityHighAccuracy = 100;

		/// <summary>
		/// Create leaves Priority and Interval at 0 in this stub, unlike Play services, whose
		/// default request has a nonzero priority and interval.
		/// </summary>
		public static LocationRequest Create () => new LocationRequest ();

		public int Priority { get; private set; }
		public long Interval { get; private set; }

		public LocationRequest SetPriority (int priority) { Priority = priority; return this; }
		/// <summary>
		/// The smallest displacement, fastest interval and max wait time are ignored here, while
		/// the real request keeps each value and Play services uses it to filter and batch updates.
		/// </summary>
		public LocationRequest SetSmallestDisplacement (float smallestDisplacementMeters) => this;
		public LocationRequest SetInterval (long millis) { Interval = millis; return this; }
		public LocationRequest SetFastestInterval (long millis) => this;
		public LocationRequest SetMaxWaitTime (long millis) => this;
	}

	[Register ("com/google/android/gms/location/LocationResult", DoNotGenerateAcw = true)]
	public sealed class LocationResult : Java.Lang.Object
	{
		public const string ExtraKey = "com.google.android.gms.location.EXTRA_LOCATION_RESULT";

		public LocationResult (IList<Location> locations) { Locations = locations; }

		public IList<Location> Locations { get; }

		public static LocationResult ExtractResult (Intent intent) => intent.GetParcelableExtra (ExtraKey) as LocationResult;
	}

	[Register ("com/google/android/gms/location/LocationCallback", DoNotGenerateAcw = true)]
	public class LocationCallback : Java.Lang.Object
	{
		public virtual void OnLocationResult (LocationResult result) { }
	}

	// The requests are the device's, whichever client made them; each location goes to every callback (on the main looper) and pending intent.
	[Register ("com/google/android/gms/location/FusedLocationProviderClient", DoNotGenerateAcw = true)]
	public class FusedLocationProviderClient : Java.Lang.Object
	{
		static readonly List<LocationCallback> callbacks = new List<LocationCallback> ();
		static readonly List<PendingIntent> intents = new List<PendingIntent> ();
		static Location last;

		public Task<Location> GetLastLocationAsync () => Task.FromResult (last);
		/// <summary>
		/// The request and looper are ignored, so each location the device moves to reaches every
		/// callback on the main looper. Play services instead runs the callback on the given
		/// looper, at the request's interval and priority.
		/// </summary>
		public Task RequestLocationUpdatesAsync (LocationRequest request, LocationCallback callback, Looper looper) { lock (callbacks) callbacks.Add (callback); return Task.CompletedTask; }
		public Task RequestLocationUpdatesAsync (LocationRequest request, PendingIntent callbackIntent) { lock (callbacks) intents.Add (callbackIntent); return Task.CompletedTask; }
		public Task RemoveLocationUpdatesAsync (LocationCallback callback) { lock (callbacks) callbacks.Remove (callback); return Task.CompletedTask; }
		public Task RemoveLocationUpdatesAsync (PendingIntent callbackIntent) { lock (callbacks) intents.Remove (callbackIntent); return Task.CompletedTask; }

		internal static void Deliver (Location location)
		{
			LocationCallback [] toCall;
			PendingIntent [] toSend;
			lock (callbacks) {
				last = location;
				toCall = callbacks.ToArray ();
				toSend = intents.ToArray ();
			}
			var result = new LocationResult (new [] { location });
			foreach (var callback in toCall)
				new Handler (Looper.MainLooper).Post (() => callback.OnLocationResult (result));
			foreach (var intent in toSend) {
				intent.Intent.PutExtra (LocationResult.ExtraKey, result);
				intent.Send ();
			}
		}
	}

	public interface IGeofence : IJavaObject
	{
		string RequestId { get; }
	}

	[Register ("com/google/android/gms/location/Geofence", DoNotGenerateAcw = true)]
	public static class Geofence
	{
		public const int GeofenceTransitionEnter = 1;
		public const int GeofenceTransitionExit = 2;
		public const int GeofenceTransitionDwell = 4;
		public const long NeverExpire = -1;
	}

	// A geofence transition as Play services delivers it to the registered intent (carried here in the intent's extras).
	[Register ("com/google/android/gms/location/GeofencingEvent", DoNotGenerateAcw = true)]
	public class GeofencingEvent : Java.Lang.Object
	{
		public const string ExtraKey = "com.google.android.location.intent.extra.geofencing_event";

		public GeofencingEvent (int errorCode, int geofenceTransition, IList<IGeofence> triggeringGeofences, Location triggeringLocation)
		{
			ErrorCode = errorCode;
			GeofenceTransition = geofenceTransition;
			TriggeringGeofences = triggeringGeofences;
			TriggeringLocation = triggeringLocation;
		}

		public int ErrorCode { get; }
		public bool HasError => ErrorCode != -1;
		public int GeofenceTransition { get; }
		public IList<IGeofence> TriggeringGeofences { get; }
		public Location TriggeringLocation { get; }

		// Null for an intent that carries no geofencing event.
		public static GeofencingEvent FromIntent (Intent intent) => intent.GetParcelableExtra (ExtraKey) as GeofencingEvent;
	}

	[Register ("com/google/android/gms/location/Geofence$Builder", DoNotGenerateAcw = true)]
	public class GeofenceBuilder : Java.Lang.Object
	{
		sealed class CircularGeofence : Java.Lang.Object, IGeofence
		{
			public string RequestId { get; set; }
			public double Latitude { get; set; }
			public double Longitude { get; set; }
			public float Radius { get; set; }
			public long ExpirationDuration { get; set; }
			public int TransitionTypes { get; set; }
		}

		readonly CircularGeofence geofence = new CircularGeofence ();

		public GeofenceBuilder SetRequestId (string requestId) { geofence.RequestId = requestId; return this; }
		public GeofenceBuilder SetCircularRegion (double latitude, double longitude, float radius) { geofence.Latitude = latitude; geofence.Longitude = longitude; geofence.Radius = radius; return this; }
		public GeofenceBuilder SetExpirationDuration (long durationMillis) { geofence.ExpirationDuration = durationMillis; return this; }
		public GeofenceBuilder SetTransitionTypes (int transitionTypes) { geofence.TransitionTypes = transitionTypes; return this; }

		// Whether the location is within the geofence's circle (great-circle distance on a sphere of the earth's mean radius).
		internal static bool Contains (IGeofence geofence, Location location)
		{
			var circle = (CircularGeofence) geofence;
			double Radians (double degrees) => degrees * Math.PI / 180;
			var dLat = Radians (location.Latitude - circle.Latitude);
			var dLon = Radians (location.Longitude - circle.Longitude);
			var a = Math.Sin (dLat / 2) * Math.Sin (dLat / 2) + Math.Cos (Radians (circle.Latitude)) * Math.Cos (Radians (location.Latitude)) * Math.Sin (dLon / 2) * Math.Sin (dLon / 2);
			return 2 * 6371008.8 * Math.Asin (Math.Min (1, Math.Sqrt (a))) <= circle.Radius;
		}

		/// <summary>
		/// Build checks nothing in this stub, while the real builder throws when the request id,
		/// circular region, expiration or transition types have not been set.
		/// </summary>
		public IGeofence Build () => new CircularGeofence { RequestId = geofence.RequestId, Latitude = geofence.Latitude, Longitude = geofence.Longitude, Radius = geofence.Radius, ExpirationDuration = geofence.ExpirationDuration, TransitionTypes = geofence.TransitionTypes };
	}

	[Register ("com/google/android/gms/location/GeofencingRequest", DoNotGenerateAcw = true)]
	public class GeofencingRequest : Java.Lang.Object
	{
		public const int InitialTriggerEnter = 1;
		public const int InitialTriggerExit = 2;
		public const int InitialTriggerDwell = 4;

		GeofencingRequest (IList<IGeofence> geofences, int initialTrigger) { Geofences = geofences; InitialTrigger = initialTrigger; }

		public IList<IGeofence> Geofences { get; }
		public int InitialTrigger { get; }

		[Register ("com/google/android/gms/location/GeofencingRequest$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object
		{
			readonly List<IGeofence> geofences = new List<IGeofence> ();
			int initialTrigger = InitialTriggerEnter | InitialTriggerDwell;

			public Builder SetInitialTrigger (int initialTrigger) { this.initialTrigger = initialTrigger; return this; }
			public Builder AddGeofences (IList<IGeofence> geofences) { this.geofences.AddRange (geofences); return this; }
			/// <summary>
			/// A request with no geofences builds here, while the real builder throws when none was
			/// added.
			/// </summary>
			public GeofencingRequest Build () => new GeofencingRequest (geofences.ToArray (), initialTrigger);
		}
	}

	// Keeps the registered geofences of the device; a location that crosses one (or starts inside one, as the request's initial trigger asks) sends its pending intent the transition.
	[Register ("com/google/android/gms/location/GeofencingClient", DoNotGenerateAcw = true)]
	public class GeofencingClient : Java.Lang.Object
	{
		static readonly List<(GeofencingRequest Request, PendingIntent Intent)> registrations = new List<(GeofencingRequest, PendingIntent)> ();
		static readonly Dictionary<IGeofence, bool> inside = new Dictionary<IGeofence, bool> ();

		public Task AddGeofencesAsync (GeofencingRequest request, PendingIntent pendingIntent)
		{
			lock (registrations)
				registrations.Add ((request, pendingIntent));
			return Task.CompletedTask;
		}

		public Task RemoveGeofencesAsync (PendingIntent pendingIntent)
		{
			lock (registrations)
				registrations.RemoveAll (r => r.Intent == pendingIntent);
			return Task.CompletedTask;
		}

		internal static void Deliver (Location location)
		{
			var events = new List<(PendingIntent Intent, GeofencingEvent Event)> ();
			lock (registrations) {
				foreach (var (request, intent) in registrations) {
					foreach (var transition in new [] { Geofence.GeofenceTransitionEnter, Geofence.GeofenceTransitionExit }) {
						var crossed = new List<IGeofence> ();
						foreach (var geofence in request.Geofences) {
							var now = GeofenceBuilder.Contains (geofence, location);
							var known = inside.TryGetValue (geofence, out var before);
							// Only the Enter initial trigger and the Enter and Exit transitions
							// are worked out here, and a geofence's own transition types, its
							// expiration and dwell are not checked. Play services reports only the
							// transitions a geofence was built for.
							var entered = now && (known ? !before : (request.InitialTrigger & GeofencingRequest.InitialTriggerEnter) != 0);
							var exited = !now && known && before;
							if (transition == Geofence.GeofenceTransitionEnter ? entered : exited)
								crossed.Add (geofence);
						}
						if (crossed.Count > 0)
							events.Add ((intent, new GeofencingEvent (-1, transition, crossed, location)));
					}
					foreach (var geofence in request.Geofences)
						inside [geofence] = GeofenceBuilder.Contains (geofence, location);
				}
			}
			foreach (var (intent, geofencingEvent) in events) {
				intent.Intent.PutExtra (GeofencingEvent.ExtraKey, geofencingEvent);
				intent.Send ();
			}
		}
	}

	public static class LocationServices
	{
		public static FusedLocationProviderClient GetFusedLocationProviderClient (Context context) => new FusedLocationProviderClient ();
		public static GeofencingClient GetGeofencingClient (Context context) => new GeofencingClient ();

		// The device moves there: the location requests and the geofences hear it, as Play services delivers them.
		public static void MoveDevice (Location location)
		{
			FusedLocationProviderClient.Deliver (location);
			GeofencingClient.Deliver (location);
		}
	}

	[Register ("com/google/android/gms/location/DetectedActivity", DoNotGenerateAcw = true)]
	public class DetectedActivity : Java.Lang.Object
	{
		public const int InVehicle = 0;
		public const int OnBicycle = 1;
		public const int OnFoot = 2;
		public const int Still = 3;
		public const int Unknown = 4;
		public const int Tilting = 5;
		public const int Walking = 7;
		public const int Running = 8;

		public DetectedActivity (int activityType, int confidence) { Type = activityType; Confidence = confidence; }

		public int Type { get; }
		public int Confidence { get; }
	}

	[Register ("com/google/android/gms/location/ActivityRecognitionResult", DoNotGenerateAcw = true)]
	public class ActivityRecognitionResult : Java.Lang.Object
	{
		public const string ExtraKey = "com.google.android.location.internal.EXTRA_ACTIVITY_RESULT";

		public ActivityRecognitionResult (DetectedActivity mostProbableActivity) { MostProbableActivity = mostProbableActivity; }

		public DetectedActivity MostProbableActivity { get; }

		public static bool HasResult (Intent intent) => intent.GetParcelableExtra (ExtraKey) is ActivityRecognitionResult;
		public static ActivityRecognitionResult ExtractResult (Intent intent) => intent.GetParcelableExtra (ExtraKey) as ActivityRecognitionResult;
	}

	[Register ("com/google/android/gms/location/ActivityRecognitionClient", DoNotGenerateAcw = true)]
	public class ActivityRecognitionClient : Java.Lang.Object
	{
		/// <summary>
		/// No activity update is ever sent in this stub, unlike Play services, which sends results
		/// to the intent at about the requested interval.
		/// </summary>
		public Task RequestActivityUpdatesAsync (long detectionIntervalMillis, PendingIntent callbackIntent) => Task.CompletedTask;
		public Task RemoveActivityUpdatesAsync (PendingIntent callbackIntent) => Task.CompletedTask;
	}

	public static class ActivityRecognition
	{
		public static ActivityRecognitionClient GetClient (Context context) => new ActivityRecognitionClient ();
	}
}

namespace Android.Gms.Maps.Model
{
	public interface ITileProvider : IJavaObject
	{
		Tile GetTile (int x, int y, int zoom);
	}

	[Register ("com/google/android/gms/maps/model/Tile", DoNotGenerateAcw = true)]
	public sealed class Tile : Java.Lang.Object
	{
		public Tile (int width, int height, byte [] data) { Width = width; Height = height; Data = data; }
		public int Width { get; }
		public int Height { get; }
		public byte [] Data { get; }
	}

	public static class TileProvider
	{
		public static readonly Tile NoTile = new Tile (-1, -1, null);
	}
}

namespace Android.Gms.Tasks
{
	// A play-services task: completes once with a result or an exception.
	[Register ("com/google/android/gms/tasks/Task", DoNotGenerateAcw = true)]
	public class Task : Java.Lang.Object
	{
		internal readonly TaskCompletionSource<Java.Lang.Object> Source = new TaskCompletionSource<Java.Lang.Object> ();
	}
}

namespace Android.Gms.Extensions
{
	public static class TasksExtensions
	{
		public static async Task<TResult> AsAsync<TResult> (this Android.Gms.Tasks.Task task) where TResult : Java.Lang.Object => (TResult) await task.Source.Task;
	}
}

namespace Firebase.Messaging
{
	// The app instance's registration token, the same on each request (pushes are handed in by the start).
	[Register ("com/google/firebase/messaging/FirebaseMessaging", DoNotGenerateAcw = true)]
	public class FirebaseMessaging : Java.Lang.Object
	{
		public static FirebaseMessaging Instance { get; } = new FirebaseMessaging ();

		/// <summary>
		/// The token is a random value made once per run and never refreshed, unlike Firebase,
		/// which gets it from its servers and may replace it.
		/// </summary>
		readonly string token = Guid.NewGuid ().ToString ("N");

		public Android.Gms.Tasks.Task GetToken ()
		{
			var task = new Android.Gms.Tasks.Task ();
			task.Source.SetResult (new Java.Lang.String (token));
			return task;
		}
	}
}

namespace Firebase
{
	// The app's default Firebase instance; it holds the context it was started with.
	[Register ("com/google/firebase/FirebaseApp", DoNotGenerateAcw = true)]
	public class FirebaseApp : Java.Lang.Object
	{
		FirebaseApp (Context context) { ApplicationContext = context; }

		public Context ApplicationContext { get; }

		public static FirebaseApp Instance { get; private set; }

		public static FirebaseApp InitializeApp (Context context) => Instance ??= new FirebaseApp (context);
	}
}

namespace Firebase.Messaging
{
	// A push message as delivered: its data pairs.
	[Register ("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw = true)]
	public class RemoteMessage : Java.Lang.Object
	{
		public RemoteMessage (IDictionary<string, string> data) { Data = data; }

		public IDictionary<string, string> Data { get; }
	}

	// The service push messages and new tokens are delivered to.
	[Register ("com/google/firebase/messaging/FirebaseMessagingService", DoNotGenerateAcw = true)]
	public class FirebaseMessagingService : Service
	{
		public override IBinder OnBind (Intent intent) => null;
		public virtual void OnMessageReceived (RemoteMessage message) { }
		public virtual void OnNewToken (string token) { }
	}
}
