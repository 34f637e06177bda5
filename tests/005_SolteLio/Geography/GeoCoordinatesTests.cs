using SolteLio.Geography;
using Xunit;

namespace SolteLio.Tests.Geography
{
    public class GeoCoordinatesTests
    {
        [Fact]
        public void DistanceIsVincentysFlindersPeakToBuninyong()
        {
            // Vincenty (1975): Flinders Peak to Buninyong on WGS84 is 54972.271 m.
            var flindersPeak = new GeoCoordinates2D(-(37 + 57 / 60.0 + 3.72030 / 3600), 144 + 25 / 60.0 + 29.52440 / 3600);
            var buninyong = new GeoCoordinates2D(-(37 + 39 / 60.0 + 10.15610 / 3600), 143 + 55 / 60.0 + 35.38390 / 3600);

            Assert.Equal(54972.271, flindersPeak.DistanceTo(buninyong), 2);
        }

        [Fact]
        public void UtmOfTheCnTowerIsZone17T()
        {
            // 43°38'33.24"N 79°23'13.7"W lies at 17T 630084.3 mE 4833438.5 mN, printed in whole metres.
            var cnTower = new GeoCoordinates2D(43 + 38 / 60.0 + 33.24 / 3600, -(79 + 23 / 60.0 + 13.7 / 3600));

            Assert.Equal("17T 630084 4833439", cnTower.ToUtmString());
        }

        [Fact]
        public void DistanceToSegmentIsToItsNearestPoint()
        {
            // A point 0.01 degrees north of the middle of an equatorial segment: the nearest point
            // is on the equator below it, about 1105.7 m away.
            var segment = new GeoLineSegment2D(new GeoCoordinates2D(0, 0), new GeoCoordinates2D(0, 0.02));
            var info = segment.DistanceInfoTo(new GeoCoordinates2D(0.01, 0.01));

            Assert.Equal(0.01, info.ClosestPoint.Longitude, 4);
            Assert.Equal(1105.7, info.Distance, 0);
        }
    }
}
