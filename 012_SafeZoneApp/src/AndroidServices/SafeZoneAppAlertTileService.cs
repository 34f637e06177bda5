/*
 * Mirrors the shared alert tile state onto an Android Quick Settings tile and forwards taps on the
 * tile back to it. OnCreate subscribes UpdateTile to the shared service's Label, State and Icon
 * changes and keeps the handles in _disposable until Dispose. UpdateTile writes to the tile only
 * between OnStartListening and OnStopListening, and OnStartListening refreshes the tile at once,
 * because changes raised while the tile was hidden were not applied.
 */
using Android.App;
using Android.Content;
using Android.Service.QuickSettings;
using SolteLio;
using SolteLio.Applications.Services.Android;
using SolteLio.Diagnostics;
using SolteLio.Reactive.ComponentModel;
using SafeZoneApp;

namespace SafeZoneApp.AndroidServices
{
    /// <summary>
    /// Quick Settings Tile Service.
    /// </summary>
    [Service(
        Name = "com.soltelio.safezoneapp.alerttileservice",
        Permission = "android.permission.BIND_QUICK_SETTINGS_TILE",
        Label = "@string/AlertDefaultTile",
        Icon = "@drawable/AlertAvailableTileIcon")]
    [IntentFilter(new[] { "android.service.quicksettings.action.QS_TILE" })]
    public class SafeZoneAppAlertTileService : TileService
    {
        // Read through the static services holder on every access, so it returns whichever
        // instance Current holds at that moment.
        private static AndroidAlertTileService AlertTileService => AndroidSafeZoneAppStaticServices.Current.AlertTileService;

        // Holds the three property subscriptions made in OnCreate so that they can be released
        // together in Dispose.
        private readonly Disposable _disposable = new Disposable();

        // Set while the tile is visible; UpdateTile writes nothing unless it is true.
        private bool _isListening;

        /// <summary>
        /// Dispose method.
        /// </summary>
        /// <param name="disposing">Weather or not disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the subscriptions only when Guard returns true, before the base class
            // disposes the service.
            if (_disposable.Guard())
            {
                _disposable.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Called when the tile is clicked.
        /// </summary>
        public override void OnClick()
        {
            base.OnClick();

            AlertTileService.OnTilePressed();
        }

        /// <summary>
        /// Create method.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();

            // Each change to Label, State or Icon calls UpdateTile, which copies all three values,
            // not just the one that changed.
            _disposable.Add(AlertTileService.Subscribe(x => nameof(x.Label), UpdateTile));
            _disposable.Add(AlertTileService.Subscribe(x => nameof(x.State), UpdateTile));
            _disposable.Add(AlertTileService.Subscribe(x => nameof(x.Icon), UpdateTile));
        }

        /// <summary>
        /// Called when the menu opens.
        /// </summary>
        public override void OnStartListening()
        {
            base.OnStartListening();

            _isListening = true;
            // Refreshes immediately, because any change that arrived while _isListening was false
            // was not written to the tile.
            UpdateTile();
        }

        /// <summary>
        /// Called when the menu closes.
        /// </summary>
        public override void OnStopListening()
        {
            base.OnStopListening();

            _isListening = false;
        }

        private void UpdateTile()
        {
            var tile = QsTile;
            // QsTile can be null, so both checks must pass before the tile is changed and
            // UpdateTile is called to publish it.
            if (_isListening && tile != null)
            {
                tile.Label = AlertTileService.Label;
                tile.State = AlertTileService.State;
                tile.Icon = AlertTileService.Icon;
                tile.UpdateTile();
            }
        }
    }
}
