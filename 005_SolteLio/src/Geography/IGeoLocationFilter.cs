/*
 * Judges a new location against the previous one and returns a GeoLocationFilterResult.
 */
namespace SolteLio.Geography
{
	public interface IGeoLocationFilter
	{
		GeoLocationFilterResult Filter(GeoLocation oldLocation, GeoLocation newLocation);
	}
}
