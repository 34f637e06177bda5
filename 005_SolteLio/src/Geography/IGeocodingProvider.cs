/*
 * Converts a non-null address to candidate locations, and a non-null location to candidate
 * addresses, each direction returning a sequence.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
	public interface IGeocodingProvider
	{
		#region Methods
		Task<IEnumerable<GeoLocation>> GeocodeAsync([NotNull] GeoAddress address, AsyncOptions asyncOptions);
		Task<IEnumerable<GeoAddress>> ReverseGeocodeAsync([NotNull] GeoLocation location, AsyncOptions asyncOptions);
		#endregion
	}
}
