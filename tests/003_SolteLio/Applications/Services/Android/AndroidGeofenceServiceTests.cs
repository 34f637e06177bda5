/*
 * Drives AndroidGeofenceService through one enter and one exit event for a single region and
 * checks its State and Regions after each. The service is built on an AndroidLocationService whose
 * dependencies are faked, over a safe zone with one square region. After Enable it must first
 * settle Outside; then the events, identified by a request id made of zone id and region id, move
 * it Inside and back.
 */
namespace SolteLio.Tests.Applications.Services.Android
{
	using System;
	using System.Linq;
	using System.Reactive.Linq;
	using System.Threading.Tasks;
	using global::Android.Gms.Location;
	using SolteLio.Applications.Services;
	using SolteLio.Applications.Services.Android;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Modules.Geography.Protocol;
	using SolteLio.SafeZone.Core.Application;
	using SolteLio.SafeZone.Core.Protocol;
	using SolteLio.SafeZone.Locations.Service;
	using SolteLio.Threading;
	using SolteLio.UI;
	using Xunit;
	using static SolteLio.Tests.TestSupport;

	[Collection("Dispatchers.Main")]
	public class AndroidGeofenceServiceTests
	{
		/// <summary>
		/// A minimal IGeofence so events can carry a chosen request id.
		/// </summary>
		sealed class Fence : Java.Lang.Object, IGeofence
		{
			public string RequestId { get; set; }
		}

		[Fact]
		public async Task EnteringAndLeavingARegionsGeofenceMovesItInsideAndOutAgain()
		{
			Dispatchers.Main = new InlineDispatcher();
			_ = new global::Android.App.Application();
			// Four corners of a square 0.01 degrees on a side, listed in order around it.
			var corners = new[] { (51.50, -0.13), (51.50, -0.12), (51.51, -0.12), (51.51, -0.13) };
			var region = new XSafeZoneRegion { Id = "lobby", Polygon = new XGeoPolygon { Coordinates = corners.Select(c => new XGeoCoordinates { Latitude = c.Item1, Longitude = c.Item2 }).ToArray() } };
			var zone = new XSafeZone { Id = (XServerId)"campus.example", Regions = new[] { region } };
			var monitor = F<ISafeZoneTransitionMonitor>(("Inside", _ => Enumerable.Empty<SafeZoneTransition>()));
			var safeZone = F<ISafeZoneService>(("SafeZones", _ => new[] { zone }), ("TransitionMonitor", _ => monitor));
			var permissions = F<IDevicePermissionsService>(("HasBackgroundLocationPermission", _ => true));
			var background = F<IBackgroundService>(("EnableBackgroundExecution", _ => System.Reactive.Disposables.Disposable.Empty));
			var bluetooth = F<IBluetoothService>();
			var battery = F<IBatteryStatisticsService>(("ActivateContext", _ => System.Reactive.Disposables.Disposable.Empty));
			var locations = new AndroidLocationService(new AndroidLocationServiceSettings(
				new AndroidNaoLocationManagerService(new AndroidNaoLocationManagerServiceSettings(typeof(object), bluetooth, safeZone, permissions)),
				new AndroidGozioLocationManagerService(new GozioLocationManagerServiceSettings(bluetooth, safeZone, permissions)),
				new AndroidMeridianLocationManagerService(new MeridianLocationManagerServiceSettings(bluetooth, safeZone, permissions)),
				F<IGeoLocationProviderService>(),
				F<ILocationProfileClientService>(("LocationProfileClient", _ => F<ISafeZoneLocationProfileClient>(("SubscribeLocationProfile", _ => System.Reactive.Disposables.Disposable.Empty)))),
				background, F<IPowerService>(), F<IMotionService>(("CurrentMotion", _ => new Motion(MotionActivity.Unknown, MotionConfidence.Unspecified))), F<ILocationConfigService>(), battery, permissions,
				F<IEventBrokerService>(("EventBroker", _ => new EventBroker()))));
			using var geofences = new AndroidGeofenceService(new AndroidGeofenceServiceSettings(typeof(object), locations, safeZone, background, permissions, battery));
			// campus.example/lobby; the events below use it as their request id, so it names both
			// the zone and the region.
			var id = $"{zone.Id}/{region.Id}";

			// The registration stays enabled until the end of the test, when the using disposes
			// it.
			using var enabled = geofences.Enable();
			// Waiting first makes the enter event below move the service from a settled Outside
			// state.
			await Until(() => geofences.State == GeofenceState.Outside);
			geofences.OnGeofenceEvent(new GeofencingEvent(-1, Geofence.GeofenceTransitionEnter, new IGeofence[] { new Fence { RequestId = id } }, null));
			await Until(() => geofences.State == GeofenceState.Inside);
			// The region entered is reported by its own id, lobby, not the combined request id.
			Assert.Equal("lobby", (string)geofences.Regions.Single().Id);

			geofences.OnGeofenceEvent(new GeofencingEvent(-1, Geofence.GeofenceTransitionExit, new IGeofence[] { new Fence { RequestId = id } }, null));
			await Until(() => geofences.State == GeofenceState.Outside);
			Assert.Empty(geofences.Regions);
		}
	}
}
