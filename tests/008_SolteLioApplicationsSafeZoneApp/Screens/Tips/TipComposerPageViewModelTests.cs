namespace SolteLio.Tests.SafeZoneApp.Screens.Tips
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using SolteLio.Applications.SafeZoneApp.Screens.Tips;
	using SolteLio.Applications.Services;
	using SolteLio.Geography;
	using SolteLio.Messaging;
	using SolteLio.SafeZone.Tips.Protocol;
	using SolteLio.SafeZone.Tips.Service;
	using Xunit;

	public class TipComposerPageViewModelTests
	{
		[Fact]
		public void ASentTipCarriesCategoryTextAndPickedPlaceAndClosesTheScreens()
		{
			XSafeZoneTip raised = null;
			var tipClient = Fake<ISafeZoneTipClient>.Deep(new Dictionary<string, Func<object[], object>> { ["RaiseAsync"] = x => Task.FromResult(raised = (XSafeZoneTip)x[0]) });
			var geocoder = Fake<IGeocodingProvider>.Deep(new Dictionary<string, Func<object[], object>>
			{
				["ReverseGeocodeAsync"] = _ => Task.FromResult<IEnumerable<GeoAddress>>(new[] { new GeoAddress("1 Quay Street", null, null, null, null, null, null, null, null, null) }),
			});
			var viewModel = new TipComposerPageViewModel(
				Fake<ITipClientService>.Deep(new Dictionary<string, Func<object[], object>> { ["TipClient"] = _ => tipClient }),
				Fake<IGeoLocationProviderService>.Deep(), Fake<IGeocodingService>.Deep(new Dictionary<string, Func<object[], object>> { ["Provider"] = _ => geocoder }),
				Fake<IDevicePermissionsService>.Deep(), Fake<ITipsI18nService>.Deep());
			var closed = false;
			viewModel.Category = new XSafeZoneTipCategory { SafeZoneId = (XServerId)"campus.example", Id = (XStringId)"theft" };
			viewModel.CloseTipsScreens = () => closed = true;

			viewModel.Location = new GeoLocation(51.5, -0.1, DateTimeOffset.Now, null, null, null, null, null, null, null, null, null);
			viewModel.UpdateAddressFromCurrentLocation();
			viewModel.Text = "Bike taken from the rack";
			viewModel.SendCommand.Execute(null);

			Assert.True(closed);
			Assert.Equal((XServerId)"campus.example", raised.SafeZoneId);
			Assert.Equal((XStringId)"theft", raised.CategoryId);
			Assert.Equal("Bike taken from the rack", raised.Summary);
			Assert.Equal(51.5, raised.Location.Latitude);
			Assert.Equal("1 Quay Street", raised.Location.Text);
			Assert.False(raised.HasPhoto);
		}
	}
}
