using System;
using System.Linq;
using System.Threading.Tasks;
using SolteLio.Applications.Services;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Messaging.Modules.UserLocation.Domain;
using SolteLio.SafeZone.Tips.Protocol;
using SolteLio.SafeZone.Tips.Service;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using JetBrains.Annotations;
using Xamarin.Forms;

namespace SolteLio.Applications.SafeZoneApp.Screens.Tips
{
    /// <summary>
    /// Composes one tip of the given category: its text, the location (the current one at first,
    /// or one picked on the map) with the address found for it, and an optional photo.
    /// </summary>
    [SolteLio.Preserve(AllMembers = true)]
    [System.CLSCompliant(false)]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class TipComposerPageViewModel : ViewModel
    {
        //
        // Fields
        //

        readonly IDevicePermissionsService _devicePermissionsService;
        readonly IGeocodingService _geocodingService;
        readonly ITipsI18nService _i18nService;
        readonly ITipClientService _tipClientService;

        GeoLocation _location;
        GeoAddress _address;
        string _photo;

        //
        // Constructors
        //

        public TipComposerPageViewModel(
            [NotNull] ITipClientService tipClientService,
            [NotNull] IGeoLocationProviderService geoLocationProviderService,
            [NotNull] IGeocodingService geocodingService,
            [NotNull] IDevicePermissionsService devicePermissionsService,
            [NotNull] ITipsI18nService i18nService)
        {
            _tipClientService = tipClientService;
            _i18nService = i18nService;
            _geocodingService = geocodingService;
            _devicePermissionsService = devicePermissionsService;

            _location = geoLocationProviderService.Provider?.Current;
            UpdateAddressFromCurrentLocation();

            AddPhotoCommand = new Command(() => RequestPhotoPicker?.Invoke(this));
            SendCommand = new Command(async () => await SendAsync());
        }

        //
        // Properties
        //

        public XSafeZoneTipCategory Category { get; set; }

        public Action<object> RequestPhotoPicker { get; set; }

        public Action CloseTipsScreens { get; set; }

        public bool HasLocationPermission => _devicePermissionsService.HasForegroundLocationPermission;

        public GeoLocation Location
        {
            get => _location;
            set => Set(ref _location, value);
        }

        public GeoAddress Address
        {
            get => _address;
            private set => Set(ref _address, value);
        }

        /// <summary>
        /// Local path of the chosen photo, or null for a tip without one.
        /// </summary>
        public string Photo
        {
            get => _photo;
            set => Set(ref _photo, value);
        }

        public string Text { get; set; }

        public string AddPhotoLabel => _i18nService.TipsAddPhotoLabel;

        public string SendLabel => _i18nService.TipsSendLabel;

        public System.Windows.Input.ICommand AddPhotoCommand { get; }

        public System.Windows.Input.ICommand SendCommand { get; }

        //
        // Methods
        //

        /// <summary>
        /// async void: a failed lookup is logged and leaves the address empty.
        /// </summary>
        public async void UpdateAddressFromCurrentLocation()
        {
            var location = Location;
            Address = null;

            if (location == null) return;

            try
            {
                var addresses = await _geocodingService.Provider.ReverseGeocodeAsync(location, AsyncOptions.None);

                // A later location may have been picked while this one was looked up; only the
                // address of the location still shown is kept.
                if (location == Location) Address = addresses?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                Tracer.For(this).With(ex).Error("Cannot find the address of the tip's location");
            }
        }

        /// <summary>
        /// Raises the tip in the category's safe zone; the screens close only once it is sent, so
        /// on failure the tip stays on screen to be sent again.
        /// </summary>
        public async Task SendAsync()
        {
            var location = Location?.ToXLocation();
            if (location != null) location.Text = Address?.Address;

            try
            {
                await _tipClientService.TipClient.RaiseAsync(Category.SafeZoneId, Category.Id, location, Text, Photo != null, AsyncOptions.None);
            }
            catch (Exception ex)
            {
                Tracer.For(this).With(ex).Error("Cannot send the tip");
                return;
            }

            CloseTipsScreens?.Invoke();
        }
    }
}
