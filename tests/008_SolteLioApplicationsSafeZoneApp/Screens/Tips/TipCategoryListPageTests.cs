namespace SolteLio.Tests.SafeZoneApp.Screens.Tips
{
	using System.Collections.Generic;
	using SolteLio.Applications.SafeZoneApp.Screens.Tips;
	using SolteLio.SafeZone.Tips.Protocol;
	using Xamarin.Forms;
	using Xunit;

	public class TipCategoryListPageTests
	{
		[Fact]
		public void ATappedCategoryOfTheSecondZoneIsHandedToTheCaller()
		{
			Xamarin.Forms.Forms.Init(new Android.Content.ContextWrapper(), null);
			XSafeZoneTipCategory selected = null;
			var page = new TipCategoryListPage(category => selected = category);
			var theft = new XSafeZoneTipCategory();
			page.BindingContext = new
			{
				Title = "Report a tip",
				Items = new List<TipCategoryGroup> { new TipCategoryGroup("North") { new XSafeZoneTipCategory() }, new TipCategoryGroup("South") { theft } },
			};

			((ListView)page.Content).NotifyRowTapped(1, 0, null);

			Assert.Same(theft, selected);
			Assert.Equal("Report a tip", page.Title);
		}
	}
}
