/*
 * Connects Java class names to the managed types that wrap them, so the Android runtime can find
 * the C# peer type for a Java object, and declares one bound Java class that carries build-time
 * constants. RegisterPackages gives TypeManager two parallel arrays: package prefixes, and the
 * lookup delegates that match them by index. When the runtime needs a managed type for a Java
 * class in one of those packages, it calls the matching delegate. That delegate builds its
 * package's mapping table on first use, caches it in a static field and passes it to Lookup, which
 * resolves the name and loads the type. BuildConfig works through a shared XAPeerMembers instance,
 * and its public constructor either keeps an existing handle or creates and constructs a new Java
 * instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop
{
	/// <summary>
	/// Holds one lazily built mapping table per registered package, plus the lookup delegates that
	/// read them; all members are static, so the tables live for the process once built.
	/// </summary>
	class __TypeRegistrations
	{
		/// <summary>
		/// Each of these fields stays null until its package's lookup delegate first runs, then
		/// holds "javaName:managedName" entries; the ?? expression in the matching lookup method is
		/// the only place that assigns it.
		/// </summary>
		static          string [] package_com_sysanex_meridian_mappings;
		/// <summary>
		/// Null until the editor lookup first runs; afterwards reused on every call, so the array
		/// is allocated at most once per successful assignment.
		/// </summary>
		static          string [] package_com_sysanex_meridian_editor_mappings;
		/// <summary>
		/// Largest single-class package table after the requests and directions ones; filled on
		/// first lookup of a location class.
		/// </summary>
		static          string [] package_com_sysanex_meridian_location_mappings;
		/// <summary>
		/// Filled on first lookup of a log class; entries for nested Java classes use '$' on the
		/// Java side and '/' on the managed side.
		/// </summary>
		static          string [] package_com_sysanex_meridian_log_mappings;
		/// <summary>
		/// Table for the directions subpackage; kept separate from the parent maps table because
		/// TypeManager receives the subpackage as its own prefix.
		/// </summary>
		static          string [] package_com_sysanex_meridian_maps_directions_mappings;
		/// <summary>
		/// Table for the level picker subpackage, likewise registered under its own prefix.
		/// </summary>
		static          string [] package_com_sysanex_meridian_maps_levelpicker_mappings;
		/// <summary>
		/// Table for the maps package itself; it lists only classes directly in that package, not
		/// those of its subpackages.
		/// </summary>
		static          string [] package_com_sysanex_meridian_maps_mappings;
		/// <summary>
		/// Table for the requests package, filled on first lookup like the others.
		/// </summary>
		static          string [] package_com_sysanex_meridian_requests_mappings;

		/// <summary>
		/// Must run before the runtime needs any of these mappings, or Java objects from these
		/// packages cannot be matched to their managed wrappers by this table.
		/// </summary>
		public static void RegisterPackages ()
		{
			// The first array and the second must stay the same length and in the same order: the
			// prefix at index i is served by the delegate at index i, so adding a package means
			// adding to both at the same position. The two maps subpackages are listed before
			// their parent maps package.
			TypeManager.RegisterPackages (
					new string [] {
						"com/sysanex/meridian",
						"com/sysanex/meridian/editor",
						"com/sysanex/meridian/location",
						"com/sysanex/meridian/log",
						"com/sysanex/meridian/maps/directions",
						"com/sysanex/meridian/maps/levelpicker",
						"com/sysanex/meridian/maps",
						"com/sysanex/meridian/requests",
					},
					new Converter <string, Type> [] {
						lookup_com_sysanex_meridian_package,
						lookup_com_sysanex_meridian_editor_package,
						lookup_com_sysanex_meridian_location_package,
						lookup_com_sysanex_meridian_log_package,
						lookup_com_sysanex_meridian_maps_directions_package,
						lookup_com_sysanex_meridian_maps_levelpicker_package,
						lookup_com_sysanex_meridian_maps_package,
						lookup_com_sysanex_meridian_requests_package,
					}
			);
		}

		/// <summary>
		/// Shared by every lookup delegate. It returns null when the Java name is not in the given
		/// table, and otherwise loads the managed type by name. Example: for the editor table and
		/// the Java name ending in "editor/Placemark", TypeManager finds the entry whose managed
		/// side ends in "Editor.Placemark", and Type.GetType turns that name into a Type.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// TypeManager searches the "java:managed" entries for javaType and returns only the
			// managed name part, or null when no entry matches.
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unknown Java class yields null here instead of a failed type load, so the caller
			// can fall back to other resolution.
			if (type == null)
				return null;
			// Type.GetType returns null rather than throwing when the name cannot be resolved, so
			// a table entry that names a missing type also ends as null.
			return Type.GetType (type);
		}

		/// <summary>
		/// Delegate for the root package. It receives the Java class name in slash-separated JNI
		/// form and returns the managed type or null.
		/// </summary>
		static Type lookup_com_sysanex_meridian_package (string klass)
		{
			// On the first call the field is null, so the array literal is built, stored in the
			// field and passed on; later calls reuse the stored array. Two concurrent first calls
			// may each build an array, but both hold the same entries, so either result serves.
			return Lookup (package_com_sysanex_meridian_mappings ?? (
				package_com_sysanex_meridian_mappings = new string[] {
					"com/sysanex/meridian/BuildConfig:Selnora.Meridian.BuildConfig",
					"com/sysanex/meridian/Meridian:Selnora.Meridian.Meridian",
					"com/sysanex/meridian/Meridian$DomainRegion:Selnora.Meridian.Meridian/DomainRegion",
					"com/sysanex/meridian/Meridian$MeridianConfigurationException:Selnora.Meridian.Meridian/MeridianConfigurationException",
					"com/sysanex/meridian/TrackingGrpc:Selnora.Meridian.TrackingGrpc",
					"com/sysanex/meridian/trackProto:Selnora.Meridian.TrackProto"
				}), klass);
		}

		/// <summary>
		/// Delegate for the editor subpackage, registered second in RegisterPackages to match its
		/// prefix.
		/// </summary>
		static Type lookup_com_sysanex_meridian_editor_package (string klass)
		{
			// Same build-once-then-cache pattern as the root package; this table has two entries.
			return Lookup (package_com_sysanex_meridian_editor_mappings ?? (
				package_com_sysanex_meridian_editor_mappings = new string[] {
					"com/sysanex/meridian/editor/EditorKey:Selnora.Meridian.Editor.EditorKey",
					"com/sysanex/meridian/editor/Placemark:Selnora.Meridian.Editor.Placemark"
				}), klass);
		}

		/// <summary>
		/// Delegate for the location subpackage, third in the registration arrays.
		/// </summary>
		static Type lookup_com_sysanex_meridian_location_package (string klass)
		{
			// Nested Java classes such as the provider type and trigger state appear with '$' on
			// the Java side and '/' on the managed side, which is the nested-type separator this
			// table uses for managed names.
			return Lookup (package_com_sysanex_meridian_location_mappings ?? (
				package_com_sysanex_meridian_location_mappings = new string[] {
					"com/sysanex/meridian/location/Beacon:Selnora.Meridian.Location.Beacon",
					"com/sysanex/meridian/location/ClientLocationData:Selnora.Meridian.Location.ClientLocationData",
					"com/sysanex/meridian/location/DefaultOrientationDetector:Selnora.Meridian.Location.DefaultOrientationDetector",
					"com/sysanex/meridian/location/LocationProvider:Selnora.Meridian.Location.LocationProvider",
					"com/sysanex/meridian/location/LocationProvider$ProviderType:Selnora.Meridian.Location.LocationProvider/ProviderType",
					"com/sysanex/meridian/location/LocationRequest:Selnora.Meridian.Location.LocationRequest",
					"com/sysanex/meridian/location/LocationRequest$ErrorType:Selnora.Meridian.Location.LocationRequest/ErrorType",
					"com/sysanex/meridian/location/LocationSmootherSpeedLimit:Selnora.Meridian.Location.LocationSmootherSpeedLimit",
					"com/sysanex/meridian/location/MeridianLocation:Selnora.Meridian.Location.MeridianLocation",
					"com/sysanex/meridian/location/MeridianLocationManager:Selnora.Meridian.Location.MeridianLocationManager",
					"com/sysanex/meridian/location/MeridianLocationService:Selnora.Meridian.Location.MeridianLocationService",
					"com/sysanex/meridian/location/MeridianLocationService$LocationManagerBinder:Selnora.Meridian.Location.MeridianLocationService/LocationManagerBinder",
					"com/sysanex/meridian/location/MeridianOrientation:Selnora.Meridian.Location.MeridianOrientation",
					"com/sysanex/meridian/location/Proximity:Selnora.Meridian.Location.Proximity",
					"com/sysanex/meridian/location/Proximity$TriggerState:Selnora.Meridian.Location.Proximity/TriggerState"
				}), klass);
		}

		/// <summary>
		/// Delegate for the log subpackage, fourth in the registration arrays.
		/// </summary>
		static Type lookup_com_sysanex_meridian_log_package (string klass)
		{
			// Built on first use and cached in the log mappings field for all later calls.
			return Lookup (package_com_sysanex_meridian_log_mappings ?? (
				package_com_sysanex_meridian_log_mappings = new string[] {
					"com/sysanex/meridian/log/AndroidStandardLogAdapter:Selnora.Meridian.Log.AndroidStandardLogAdapter",
					"com/sysanex/meridian/log/CampaignLogAdapter:Selnora.Meridian.Log.CampaignLogAdapter",
					"com/sysanex/meridian/log/MeridianHitCounter:Selnora.Meridian.Log.MeridianHitCounter",
					"com/sysanex/meridian/log/MeridianLogger:Selnora.Meridian.Log.MeridianLogger",
					"com/sysanex/meridian/log/MeridianLogger$Feature:Selnora.Meridian.Log.MeridianLogger/Feature"
				}), klass);
		}

		/// <summary>
		/// Delegate for the directions subpackage under maps; it sits fifth in the registration
		/// arrays, ahead of the parent maps entry.
		/// </summary>
		static Type lookup_com_sysanex_meridian_maps_directions_package (string klass)
		{
			// Covers the directions classes and their nested builder, destination, source and
			// route types; a class missing here resolves to null through Lookup.
			return Lookup (package_com_sysanex_meridian_maps_directions_mappings ?? (
				package_com_sysanex_meridian_maps_directions_mappings = new string[] {
					"com/sysanex/meridian/maps/directions/Directions:Selnora.Meridian.Maps.Directions.Directions",
					"com/sysanex/meridian/maps/directions/Directions$Builder:Selnora.Meridian.Maps.Directions.Directions/Builder",
					"com/sysanex/meridian/maps/directions/DirectionsControl:Selnora.Meridian.Maps.Directions.DirectionsControl",
					"com/sysanex/meridian/maps/directions/DirectionsDestination:Selnora.Meridian.Maps.Directions.DirectionsDestination",
					"com/sysanex/meridian/maps/directions/DirectionsDestination$FriendPoint:Selnora.Meridian.Maps.Directions.DirectionsDestination/FriendPoint",
					"com/sysanex/meridian/maps/directions/DirectionsDestination$MapPoint:Selnora.Meridian.Maps.Directions.DirectionsDestination/MapPoint",
					"com/sysanex/meridian/maps/directions/DirectionsDestination$PlacemarkKey:Selnora.Meridian.Maps.Directions.DirectionsDestination/PlacemarkKey",
					"com/sysanex/meridian/maps/directions/DirectionsDestination$PlacemarkType:Selnora.Meridian.Maps.Directions.DirectionsDestination/PlacemarkType",
					"com/sysanex/meridian/maps/directions/DirectionsDestination$TagPoint:Selnora.Meridian.Maps.Directions.DirectionsDestination/TagPoint",
					"com/sysanex/meridian/maps/directions/DirectionsOptions:Selnora.Meridian.Maps.Directions.DirectionsOptions",
					"com/sysanex/meridian/maps/directions/DirectionsResponse:Selnora.Meridian.Maps.Directions.DirectionsResponse",
					"com/sysanex/meridian/maps/directions/DirectionsSource:Selnora.Meridian.Maps.Directions.DirectionsSource",
					"com/sysanex/meridian/maps/directions/DirectionsSource$MapPoint:Selnora.Meridian.Maps.Directions.DirectionsSource/MapPoint",
					"com/sysanex/meridian/maps/directions/DirectionsSource$PlacemarkKey:Selnora.Meridian.Maps.Directions.DirectionsSource/PlacemarkKey",
					"com/sysanex/meridian/maps/directions/DirectionsStepPager:Selnora.Meridian.Maps.Directions.DirectionsStepPager",
					"com/sysanex/meridian/maps/directions/Route:Selnora.Meridian.Maps.Directions.Route",
					"com/sysanex/meridian/maps/directions/Route$AutoAdvanceInfo:Selnora.Meridian.Maps.Directions.Route/AutoAdvanceInfo",
					"com/sysanex/meridian/maps/directions/RouteStep:Selnora.Meridian.Maps.Directions.RouteStep",
					"com/sysanex/meridian/maps/directions/TransportType:Selnora.Meridian.Maps.Directions.TransportType"
				}), klass);
		}

		/// <summary>
		/// Delegate for the level picker subpackage under maps, sixth in the registration arrays.
		/// </summary>
		static Type lookup_com_sysanex_meridian_maps_levelpicker_package (string klass)
		{
			// Built once and cached; its entries include nested factory, style and filtered-list
			// types of the picker classes.
			return Lookup (package_com_sysanex_meridian_maps_levelpicker_mappings ?? (
				package_com_sysanex_meridian_maps_levelpicker_mappings = new string[] {
					"com/sysanex/meridian/maps/levelpicker/LevelPickerControl:Selnora.Meridian.Maps.LevelPicker.LevelPickerControl",
					"com/sysanex/meridian/maps/levelpicker/LevelPickerControl$Factory:Selnora.Meridian.Maps.LevelPicker.LevelPickerControl/Factory",
					"com/sysanex/meridian/maps/levelpicker/LevelPickerControl$PickerStyle:Selnora.Meridian.Maps.LevelPicker.LevelPickerControl/PickerStyle",
					"com/sysanex/meridian/maps/levelpicker/LevelPickerControlFloorList:Selnora.Meridian.Maps.LevelPicker.LevelPickerControlFloorList",
					"com/sysanex/meridian/maps/levelpicker/LevelPickerControlSearch:Selnora.Meridian.Maps.LevelPicker.LevelPickerControlSearch",
					"com/sysanex/meridian/maps/levelpicker/LevelPickerControlSearch$FilteredMapInfoList:Selnora.Meridian.Maps.LevelPicker.LevelPickerControlSearch/FilteredMapInfoList"
				}), klass);
		}

		/// <summary>
		/// Delegate for the maps package itself, seventh in the registration arrays, after both of
		/// its subpackages.
		/// </summary>
		static Type lookup_com_sysanex_meridian_maps_package (string klass)
		{
			// Lists only classes directly in the maps package; directions and level picker classes
			// resolve through their own delegates.
			return Lookup (package_com_sysanex_meridian_maps_mappings ?? (
				package_com_sysanex_meridian_maps_mappings = new string[] {
					"com/sysanex/meridian/maps/MapButton:Selnora.Meridian.Maps.MapButton",
					"com/sysanex/meridian/maps/MapCallout:Selnora.Meridian.Maps.MapCallout",
					"com/sysanex/meridian/maps/MapControls:Selnora.Meridian.Maps.MapControls",
					"com/sysanex/meridian/maps/MapFragment:Selnora.Meridian.Maps.MapFragment",
					"com/sysanex/meridian/maps/MapFragment$Builder:Selnora.Meridian.Maps.MapFragment/Builder",
					"com/sysanex/meridian/maps/MapInfo:Selnora.Meridian.Maps.MapInfo",
					"com/sysanex/meridian/maps/MapInfo$ZoomLevel:Selnora.Meridian.Maps.MapInfo/ZoomLevel",
					"com/sysanex/meridian/maps/MapLabel:Selnora.Meridian.Maps.MapLabel",
					"com/sysanex/meridian/maps/MapOptions:Selnora.Meridian.Maps.MapOptions",
					"com/sysanex/meridian/maps/MapView:Selnora.Meridian.Maps.MapView",
					"com/sysanex/meridian/maps/MapView$OpenGLNotSupportedException:Selnora.Meridian.Maps.MapView/OpenGLNotSupportedException",
					"com/sysanex/meridian/maps/OverlayMarkerOptions:Selnora.Meridian.Maps.OverlayMarkerOptions",
					"com/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType:Selnora.Meridian.Maps.OverlayMarkerOptions/OverlayMarkerCoordinateType",
					"com/sysanex/meridian/maps/PlacemarkMarkerOptions:Selnora.Meridian.Maps.PlacemarkMarkerOptions",
					"com/sysanex/meridian/maps/Transaction:Selnora.Meridian.Maps.Transaction",
					"com/sysanex/meridian/maps/Transaction$Builder:Selnora.Meridian.Maps.Transaction/Builder",
					"com/sysanex/meridian/maps/Transaction$Type:Selnora.Meridian.Maps.Transaction/Type"
				}), klass);
		}

		/// <summary>
		/// Delegate for the requests subpackage, last in the registration arrays.
		/// </summary>
		static Type lookup_com_sysanex_meridian_requests_package (string klass)
		{
			// Largest table here; request builders and nested enums are mapped as nested managed
			// types using '/'.
			return Lookup (package_com_sysanex_meridian_requests_mappings ?? (
				package_com_sysanex_meridian_requests_mappings = new string[] {
					"com/sysanex/meridian/requests/AllMapsInfoRequest:Selnora.Meridian.Requests.AllMapsInfoRequest",
					"com/sysanex/meridian/requests/AnalyticsAccessTokenRequest:Selnora.Meridian.Requests.AnalyticsAccessTokenRequest",
					"com/sysanex/meridian/requests/CampaignInfoRequest:Selnora.Meridian.Requests.CampaignInfoRequest",
					"com/sysanex/meridian/requests/CampaignResetRequest:Selnora.Meridian.Requests.CampaignResetRequest",
					"com/sysanex/meridian/requests/CampaignResetRequest$Builder:Selnora.Meridian.Requests.CampaignResetRequest/Builder",
					"com/sysanex/meridian/requests/CampaignTriggerRequest:Selnora.Meridian.Requests.CampaignTriggerRequest",
					"com/sysanex/meridian/requests/CampaignTriggerRequest$Builder:Selnora.Meridian.Requests.CampaignTriggerRequest/Builder",
					"com/sysanex/meridian/requests/ClientLocationDataRequest:Selnora.Meridian.Requests.ClientLocationDataRequest",
					"com/sysanex/meridian/requests/DirectionsRequest:Selnora.Meridian.Requests.DirectionsRequest",
					"com/sysanex/meridian/requests/DirectionsStartSearchRequest:Selnora.Meridian.Requests.DirectionsStartSearchRequest",
					"com/sysanex/meridian/requests/LocalSearchRequest:Selnora.Meridian.Requests.LocalSearchRequest",
					"com/sysanex/meridian/requests/MapImageRequest:Selnora.Meridian.Requests.MapImageRequest",
					"com/sysanex/meridian/requests/MapImageRequest$Type:Selnora.Meridian.Requests.MapImageRequest/Type",
					"com/sysanex/meridian/requests/MapInfoGroupRequest:Selnora.Meridian.Requests.MapInfoGroupRequest",
					"com/sysanex/meridian/requests/MapInfoRequest:Selnora.Meridian.Requests.MapInfoRequest",
					"com/sysanex/meridian/requests/MeridianBitmapRequest:Selnora.Meridian.Requests.MeridianBitmapRequest",
					"com/sysanex/meridian/requests/MeridianJSONRequest:Selnora.Meridian.Requests.MeridianJSONRequest",
					"com/sysanex/meridian/requests/MeridianRequest:Selnora.Meridian.Requests.MeridianRequest",
					"com/sysanex/meridian/requests/MeridianRequest$BodyContentType:Selnora.Meridian.Requests.MeridianRequest/BodyContentType",
					"com/sysanex/meridian/requests/MeridianStringRequest:Selnora.Meridian.Requests.MeridianStringRequest",
					"com/sysanex/meridian/requests/PlacemarkRequest:Selnora.Meridian.Requests.PlacemarkRequest",
					"com/sysanex/meridian/requests/PlacemarksRequest:Selnora.Meridian.Requests.PlacemarksRequest",
					"com/sysanex/meridian/requests/ReportSendRequest:Selnora.Meridian.Requests.ReportSendRequest",
					"com/sysanex/meridian/requests/ReportSendRequest$Builder:Selnora.Meridian.Requests.ReportSendRequest/Builder",
					"com/sysanex/meridian/requests/RequestParameterGroup:Selnora.Meridian.Requests.RequestParameterGroup",
					"com/sysanex/meridian/requests/SearchRequest:Selnora.Meridian.Requests.SearchRequest",
					"com/sysanex/meridian/requests/SimulatedLocationRequest:Selnora.Meridian.Requests.SimulatedLocationRequest",
					"com/sysanex/meridian/requests/TagsRequest:Selnora.Meridian.Requests.TagsRequest"
				}), klass);
		}
	}
}

namespace Selnora.Meridian {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/sysanex/meridian/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {


		/// <summary>
		/// Binds the JNI class name to this managed type once for all instances; every JNI handle
		/// and member lookup below goes through this shared object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// Exposes the JNI class handle for use inside this assembly; "new" hides the inherited
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			// Each read returns the handle held by the shared peer members, so no extra class
			// reference is created per call.
			get {
				// The handle belongs to _members and stays valid as long as it does; callers do
				// not release it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared _members makes base-class member calls resolve against this Java
		/// class, not against java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Always returns the one static instance, so every BuildConfig object shares the same
			// member cache.
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base wrapper which Java class and managed type
		/// its own member calls belong to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			// Returns the same class handle as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass; the managed type here is the one passed to XAPeerMembers,
		/// BuildConfig itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			// ManagedPeerType comes from the typeof argument given when _members was created.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java reference that already exists; transfer states whether this wrapper
		/// takes ownership of that reference or leaves it with the caller.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='APPVIEWER_LOCATION_SHARING_TOKEN']"
		[Register ("APPVIEWER_LOCATION_SHARING_TOKEN")]
		public const string AppviewerLocationSharingToken = "test";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = "com.sysanex.meridian";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='LOCATION_SHARING_API']"
		[Register ("LOCATION_SHARING_API")]
		public const string LocationSharingApi = "/api/sharing";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_ALLOW_COMPASS']"
		[Register ("MERIDIAN_ALLOW_COMPASS")]
		public const bool MeridianAllowCompass = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_API_BASE_URI']"
		[Register ("MERIDIAN_API_BASE_URI")]
		public const string MeridianApiBaseUri = "https://edit.mapservice.example";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_API_BASE_URI_DEV']"
		[Register ("MERIDIAN_API_BASE_URI_DEV")]
		public const string MeridianApiBaseUriDev = "https://dev-edit.mapservice.example";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_API_BASE_URI_EU']"
		[Register ("MERIDIAN_API_BASE_URI_EU")]
		public const string MeridianApiBaseUriEu = "https://edit-eu.mapservice.example";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_API_BASE_URI_STAGING']"
		[Register ("MERIDIAN_API_BASE_URI_STAGING")]
		public const string MeridianApiBaseUriStaging = "https://staging-edit.mapservice.example";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_API_VERSION']"
		[Register ("MERIDIAN_API_VERSION")]
		public const string MeridianApiVersion = "v1";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_APP_TYPE']"
		[Register ("MERIDIAN_APP_TYPE")]
		public const string MeridianAppType = "SDK";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_AUTO_ADVANCE_ROUTE']"
		[Register ("MERIDIAN_AUTO_ADVANCE_ROUTE")]
		public const bool MeridianAutoAdvanceRoute = true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_CACHE_OVERRIDE']"
		[Register ("MERIDIAN_CACHE_OVERRIDE")]
		public const bool MeridianCacheOverride = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_CACHE_OVERRIDE_TIMEOUT']"
		[Register ("MERIDIAN_CACHE_OVERRIDE_TIMEOUT")]
		public const long MeridianCacheOverrideTimeout = 86400000; // 0x5265c00

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_DEFAULT_MAX_ZOOM_ORDINAL']"
		[Register ("MERIDIAN_DEFAULT_MAX_ZOOM_ORDINAL")]
		public const int MeridianDefaultMaxZoomOrdinal = 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_DEFAULT_REROUTE_DELAY']"
		[Register ("MERIDIAN_DEFAULT_REROUTE_DELAY")]
		public const long MeridianDefaultRerouteDelay = 10L;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_DEFAULT_REROUTE_DISTANCE']"
		[Register ("MERIDIAN_DEFAULT_REROUTE_DISTANCE")]
		public const long MeridianDefaultRerouteDistance = 10L;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_DEFAULT_ROUTE_SNAP']"
		[Register ("MERIDIAN_DEFAULT_ROUTE_SNAP")]
		public const long MeridianDefaultRouteSnap = 5L;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_FORCE_SIMULATED_LOCATION']"
		[Register ("MERIDIAN_FORCE_SIMULATED_LOCATION")]
		public const bool MeridianForceSimulatedLocation = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_PICKER_STYLE_ORDINAL']"
		[Register ("MERIDIAN_PICKER_STYLE_ORDINAL")]
		public const int MeridianPickerStyleOrdinal = 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_TAGS_API_BASE_URI']"
		[Register ("MERIDIAN_TAGS_API_BASE_URI")]
		public const string MeridianTagsApiBaseUri = "https://tags-direct.mapservice.example";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_TAGS_API_BASE_URI_DEV']"
		[Register ("MERIDIAN_TAGS_API_BASE_URI_DEV")]
		public const string MeridianTagsApiBaseUriDev = "https://dev-tags-direct.mapservice.example";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_TAGS_API_BASE_URI_EU']"
		[Register ("MERIDIAN_TAGS_API_BASE_URI_EU")]
		public const string MeridianTagsApiBaseUriEu = "https://tags-eu-direct.mapservice.example";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_TAGS_API_BASE_URI_STAGING']"
		[Register ("MERIDIAN_TAGS_API_BASE_URI_STAGING")]
		public const string MeridianTagsApiBaseUriStaging = "https://staging-tags-direct.mapservice.example";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='MERIDIAN_USE_ANALYTICS']"
		[Register ("MERIDIAN_USE_ANALYTICS")]
		public const bool MeridianUseAnalytics = true;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = 605010;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='VERSION_DATE']"
		[Register ("VERSION_DATE")]
		public const string VersionDate = "2020-09-08 13:09";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = "6.5.0";

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with IntPtr.Zero, so Handle is normally zero here; a non-zero
			// handle means a Java instance is already attached, and creating another would orphan
			// it.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the "()V" signature, with no arguments; GetType() lets
			// the runtime choose which Java class to instantiate.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the local JNI reference to this wrapper, which takes over its
			// lifetime, so the caller keeps no copy to release.
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the allocated object. It must follow
			// SetHandle, because it works through this wrapper's handle, and skipping it would
			// leave an allocated but unconstructed Java object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
