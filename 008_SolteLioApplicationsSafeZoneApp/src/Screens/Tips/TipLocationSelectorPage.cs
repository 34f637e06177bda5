using System;
using JetBrains.Annotations;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;

namespace SolteLio.Applications.SafeZoneApp.Screens.Tips
{
    /// <summary>
    /// Lets the user move a map to the tip's place; the centre of the map is the place chosen.
    /// </summary>
    [CLSCompliant(false)]
    [SolteLio.Preserve(AllMembers = true)]
    public sealed class TipLocationSelectorPage : ContentPage
    {
        private readonly Map _map = new Map { MapType = MapType.Hybrid, VerticalOptions = LayoutOptions.FillAndExpand };

        public TipLocationSelectorPage(double latitude, double longitude, bool hasLocationPermission, [NotNull] Action<double, double> onSelected, [NotNull] Action onClosed)
        {
            // The my-location button is offered only when the app may read the location.
            _map.UiSettings.MyLocationButtonEnabled = hasLocationPermission;
            _map.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(latitude, longitude), Distance.FromMeters(50)), false);

            var select = new Button { Text = "OK" };
            select.Clicked += (sender, e) =>
            {
                var centre = _map.VisibleRegion.Center;
                onSelected(centre.Latitude, centre.Longitude);
                onClosed();
            };
            var cancel = new Button { Text = "Cancel" };
            cancel.Clicked += (sender, e) => onClosed();

            Content = new StackLayout { Children = { _map, new StackLayout { Orientation = StackOrientation.Horizontal, Children = { cancel, select } } } };
        }
    }
}
