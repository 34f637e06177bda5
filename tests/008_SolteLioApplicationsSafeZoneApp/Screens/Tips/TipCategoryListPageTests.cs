namespace SolteLio.Tests.SafeZoneApp.Screens.Tips
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using SolteLio.Applications.SafeZoneApp.Screens.Tips;
	using SolteLio.Applications.Services;
	using SolteLio.Messaging;
	using SolteLio.SafeZone.Core.Protocol;
	using SolteLio.SafeZone.Tips.Protocol;
	using SolteLio.SafeZone.Tips.Service;
	using Xamarin.Forms;
	using Xunit;

	public class TipCategoryListPageTests
	{
		[Fact]
		public async Task ATappedCategoryOfTheSecondZoneIsHandedToTheCaller()
		{
			Xamarin.Forms.Forms.Init(new Android.Content.ContextWrapper(), null);
			var north = (XServerId)"north.example";
			var south = (XServerId)"south.example";
			var categories = new XSafeZoneTipCategories
			{
				Categories = new[]
				{
					new XSafeZoneTipCategory { SafeZoneId = north, Id = (XStringId)"assault" },
					new XSafeZoneTipCategory { SafeZoneId = south, Id = (XStringId)"theft" },
				}
			};
			var tipClient = Fake<ISafeZoneTipClient>.Deep(new Dictionary<string, Func<object[], object>> { ["GetCategoriesAsync"] = _ => Task.FromResult(categories) });
			var viewModel = new TipCategoryListPageViewModel(
				Fake<ITipClientService>.Deep(new Dictionary<string, Func<object[], object>> { ["TipClient"] = _ => tipClient }),
				Fake<ITipsI18nService>.Deep(new Dictionary<string, Func<object[], object>> { ["TipsReportTipLabel"] = _ => "Report a tip" }),
				Fake<ISafeZoneService>.Deep(new Dictionary<string, Func<object[], object>> { ["SafeZones"] = _ => new[] { new XSafeZone { Id = north }, new XSafeZone { Id = south } } }));
			await viewModel.InitializeAsync(null);
			XSafeZoneTipCategory selected = null;
			var page = new TipCategoryListPage(category => selected = category) { BindingContext = viewModel };

			((ListView)page.Content).NotifyRowTapped(1, 0, null);

			Assert.Equal((XStringId)"theft", selected.Id);
			Assert.Equal("Report a tip", page.Title);
		}
	}
}
