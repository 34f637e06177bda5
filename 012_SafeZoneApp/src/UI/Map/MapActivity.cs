/*
 * Shows a map that centres on the device's location and draws the safe zones. OnCreate sets up the
 * layout, the toolbar and a cancellation token source before AfterOnCreate runs. Once the map is
 * ready, OnMapReady either uses the provider's current location or requests one asynchronously. A
 * result moves the camera only if the map is still ready. OnDestroy cancels any pending request
 * before it disposes the shared state.
 */
namespace SafeZoneApp.UI.Map
{
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Gms.Maps;
    using Android.Gms.Maps.Model;
    using Android.OS;
    using AndroidX.AppCompat.Widget;
    using SolteLio;
    using Resource = SafeZoneApp.Resource;
    using SolteLio.Applications.Services;
    using SolteLio.Geography;
    using SolteLio.Threading.Tasks;
    using System.Threading;
    using System.Threading.Tasks;

    [
        Activity(
            Label = "SafeZone",
            Icon = "@drawable/Icon",
            RoundIcon = "@drawable/RoundIcon",
            Theme = "@style/SolteLioTheme.Light",
            ScreenOrientation = ScreenOrientation.Portrait)
    ]
    public sealed class MapActivity : MapActivityBase
    {
        private const float DefaultZoomLevel = 17.0f;

        private CancellationTokenSource _cancellationTokenSource;

        private Disposable _disposable;

        public static Intent CreateIntent([NotNull] Context context)
        {
            var intent = new Intent(context, typeof(MapActivity));

            return intent;
        }

        private IGeoLocationProviderService GeoLocationProviderService => Resolve<IGeoLocationProviderService>();

        private ISafeZoneService SafeZoneService => Resolve<ISafeZoneService>();

        /// <summary>
        /// Each access creates a new options object that carries the token OnDestroy cancels. It
        /// reads _cancellationTokenSource, which exists only after OnCreate.
        /// </summary>
        private AsyncOptions AsyncOptions => new AsyncOptions(_cancellationTokenSource.Token);

        protected override int MapPanelId => Resource.Id.mapPanel;

        protected override int MapTypeButtonId => Resource.Id.mapTypeButton;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_map);
            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetToolbar(toolbar);

            _disposable = new Disposable();

            // This is created before AfterOnCreate runs, so AsyncOptions can already read it.
            _cancellationTokenSource = new CancellationTokenSource();

            AfterOnCreate(savedInstanceState);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Cancelling first signals any location request that is still pending. The token
            // source and _disposable are disposed only when Guard() returns true.
            _cancellationTokenSource.Cancel();

            if (_disposable.Guard())
            {
                _cancellationTokenSource.Dispose();
                _disposable.Dispose();
            }
        }

        private void MoveToMyLocation(GeoLocation location)
        {
            // A null location or a map that is not ready leaves the camera where it is.
            if (location == null)
                return;

            if (!IsMapReady)
                return;

            var update = CameraUpdateFactory.NewLatLngZoom(new LatLng(location.Latitude, location.Longitude), DefaultZoomLevel);
            MoveCamera(update);
        }

        private void OnGetGeoLocationCompleted(Task<GeoLocation> task)
        {
            // Result is read only when IsRanToCompletion() holds.
            if (!task.IsRanToCompletion())
                return;

            MoveToMyLocation(task.Result);
        }

        protected override void OnMapReady()
        {
            var provider = GeoLocationProviderService.Provider;
            var location = provider.Current;

            if (location == null)
            {
                // With no current location, the asynchronous request is continued through
                // UIHelper. If UIHelper is null, no request is made and the camera stays put.
                UIHelper
                ?.ContinueOnContextSafe(
                    provider.GetLocationAsync(AsyncOptions),
                    OnGetGeoLocationCompleted);
            }
            else
            {
                MoveToMyLocation(location);
            }

            // Safe zones are drawn whether or not a location is known yet.
            DrawSafeZones(SafeZoneService.SafeZones);
        }
    }
}
