/*
 * Checks how SafeZoneAppSafeZoneFeatureService combines the per-site values from
 * GetAllSafeZoneFeatureFieldValuesFromAll. Sign-out is disabled only when the list has values and
 * every one is true.
 */
namespace SolteLio.Tests.SafeZoneApp
{
	using System;
	using System.Collections.Generic;
	using SolteLio.Applications.SafeZoneApp.Services;
	using SolteLio.Applications.Services;
	using Xunit;

	public class SafeZoneFeatureServiceTests
	{
		[Fact]
		public void SignOutIsDisabledOnlyWhenSomeSitesSayAndAllDisableIt()
		{
			// The handler returns this variable on each call, so reassigning it below changes the
			// next read of the properties.
			IEnumerable<bool?> values = new bool?[0];
			var safeZones = Fake<ISafeZoneService>.Deep(new Dictionary<string, Func<object[], object>> { ["GetAllSafeZoneFeatureFieldValuesFromAll"] = _ => values });
			var features = new SafeZoneAppSafeZoneFeatureService(new SafeZoneAppSafeZoneFeatureServiceSettings(safeZones,
				Fake<IImageCacheService>.Deep(), Fake<ISafeZoneAppImageService>.Deep(), Fake<ISafeZoneAppI18nService>.Deep()));

			// With no site saying anything, sign-out stays on while tip reporting counts as off.
			Assert.False(features.IsSignOutDisabled);
			Assert.True(features.IsTipReportingDisabled);

			// A null entry does not count as disabling: one true and one null leave sign-out
			// enabled.
			values = new bool?[] { true, null };
			Assert.False(features.IsSignOutDisabled);

			values = new bool?[] { true, true };
			Assert.True(features.IsSignOutDisabled);
		}
	}
}
