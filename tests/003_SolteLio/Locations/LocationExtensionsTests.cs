/*
 * Checks how ToGeoLocation copies an Android Location, using the given provider name and
 * epoch-millisecond time.
 */
namespace SolteLio.Tests.Locations
{
	using System;
	using global::Android.Locations;
	using SolteLio.Locations;
	using Xunit;

	public class LocationExtensionsTests
	{
		[Fact]
		public void AbsentFieldsStayNullAndTimeIsEpochMilliseconds()
		{
			var location = new Location("gps") { Latitude = 45.5, Longitude = -73.6, Time = 1_700_000_000_123, Altitude = 12, HasSpeed = true, Speed = 3 };

			var geo = location.ToGeoLocation("fused");

			Assert.Null(geo.Altitude); // HasAltitude is false, so the value set is not copied
			// HasSpeed is set, so Speed 3 is copied.
			Assert.Equal(3, geo.Speed);
			Assert.Equal(DateTimeOffset.FromUnixTimeMilliseconds(1_700_000_000_123), geo.Timestamp);
			// The argument fused replaces the Location's own gps provider.
			Assert.Equal("fused", geo.Provider);
		}
	}
}
