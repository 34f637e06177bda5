/*
 * Code-behind for the tip composer. It shows a non-interactive mini map centred on the view
 * model's Location and hands location taps back to a callback given at construction. A
 * subscription taken when the binding context is set keeps the map in step with Location, and
 * Destroy releases it. On Android, the photo's height is tied to the container width while the
 * page is visible.
 */
using System;
using System.ComponentModel;
using SolteLio.Applications.Core.Screens.Tips;
using SolteLio.Applications.Forms;
using SolteLio.Core;
using SolteLio.Graphics;
using SolteLio.Geography;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using JetBrains.Annotations;
using Microsoft.AppCenter.Analytics;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Xamarin.Forms.Xaml;

namespace SolteLio.Applications.SafeZoneApp.Screens.Tips
{
    [CLSCompliant(false)]
    [SolteLio.Preserve(AllMembers = true)]
    [CancelAsync]
    public sealed partial class TipComposerPage : XamarinFormsBasePage, IDisposable, IDestructible
    {
        private readonly Action<TipComposerPage> _locationSelectionAction;
        private readonly Disposable _disposable = new Disposable();

        /// <summary>
        /// Set when a new photo source has been sized and cleared by the first scroll that follows,
        /// so the nudge on scroll runs once per photo.
        /// </summary>
        private bool FixPhotoHeightOnScroll = false;

        public TipComposerPage([NotNull] Action<TipComposerPage> locationSelectionAction)
        {
            InitializeComponent();

            _locationSelectionAction = locationSelectionAction;

            // All map gestures and controls are switched off, so the map acts only as a preview of
            // the chosen location.
            _miniMap.MapType = MapType.Hybrid;
            _miniMap.UiSettings.ZoomControlsEnabled = false;
            _miniMap.UiSettings.ZoomGesturesEnabled = false;
            _miniMap.UiSettings.ScrollGesturesEnabled = false;
            _miniMap.UiSettings.MyLocationButtonEnabled = false;
        }

        //
        // IDisposable / IDestructible methods
        //

        public void Dispose() { }

        public void Destroy()
        {
            // Disposes the collected subscriptions when Guard returns true. Dispose itself does
            // nothing, so this is where they are released.
            if (_disposable.Guard()) using (_disposable) { }
        }

        public TipComposerPageViewModel ViewModel => (TipComposerPageViewModel) BindingContext;

        protected override void OnAppearing()
        {
            base.OnAppearing();

            UpdateMiniMapLocation();
            // Handlers are attached here and detached in OnDisappearing, so they are only active
            // while the page is shown.
            if (Device.RuntimePlatform == Device.Android)
            {
                _photo.PropertyChanged += Android_SetPhotoHeight;
                ParentScrollView.Scrolled += Android_FixPhotoHeightOnScroll;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (Device.RuntimePlatform == Device.Android)
            {
                _photo.PropertyChanged -= Android_SetPhotoHeight;
                ParentScrollView.Scrolled -= Android_FixPhotoHeightOnScroll;
            }
        }

        protected override void OnBindingContextChanged()
        {
            if (ViewModel != null)
            {
                _disposable.Add(
                    ViewModel
                        .Subscribe((TipComposerPageViewModel x) => nameof(x.Location), UpdateMiniMapLocation));
            }

            base.OnBindingContextChanged();
        }

        private void UpdateMiniMapLocation()
        {
            if (ViewModel?.Location != null)
            {
                // Shows a 50 m radius around the point without animation. A null view model or
                // Location leaves the map where it was.
                _miniMap.MoveToRegion(
                    MapSpan.FromCenterAndRadius(
                        new Position(ViewModel.Location.Latitude, ViewModel.Location.Longitude),
                        Distance.FromMeters(50)),
                    false);
            }
        }

        private void Android_SetPhotoHeight(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Source")
            {
                // Setting the height to the container width makes the photo square; for example, a
                // width of 360 gives a height of 360.
                _photo.HeightRequest = ScrollableContentContainer.Width;
                FixPhotoHeightOnScroll = true;
            }
        }

        private void Android_FixPhotoHeightOnScroll(object sender, ScrolledEventArgs e)
        {
            if (FixPhotoHeightOnScroll && _photo.Source != null)
            {
                // The height is one unit more than before, so the height request actually changes
                // and layout runs again after scrolling.
                _photo.HeightRequest = ScrollableContentContainer.Width + 1;
                FixPhotoHeightOnScroll = false;
            }
        }

        private void OnOpenLocationSelectorTapped(object sender, EventArgs e)
        {
            _locationSelectionAction.Invoke(this);
        }
    }
}
