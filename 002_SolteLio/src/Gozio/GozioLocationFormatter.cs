/*
 * Extension method that writes an IGozioLocation's fields as one line of key=value text, for
 * logging a fix.
 */
using SolteLio.Gozio;


namespace SolteLio.Gozio
{
    public static class GozioLocationFormatter
    {
        public static string DebugString([NotNull] this IGozioLocation location)
        {
            // Each piece ends in a space so fields stay separated when joined. There is no null
            // check, so a null location throws as soon as its first property is read.
            var result = $"ValidIps={location.ValidIps} ValidCore={location.ValidCore} Provider={location.Provider} " +
                          $"SiteId={location.SiteId} BuildingId={location.BuildingId} FloorId={location.FloorId} " +
                          $"Accuracy={location.Accuracy} Lat={location.CoreLatitude} Lon={location.CoreLongitude} " +
                          $"X={location.X} Y={location.Y} Region={location.Region} CoreAccuracy={location.CoreAccuracy} heading={location.Heading} " +
                          $"Heading={location.Heading} TimeStamp={location.TimeStamp} CoreBearing={location.CoreBearing} " +
                          $"CoreTimeStamp={location.CoreTimeStamp} IsOffSite={location.IsOffSite} Region={location.Region} " +
                          $"SiteString={location.SiteString}";
            return result;
        }
    }
}
