using System.Threading;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
	/// <summary>
	/// Keeps the last location the wrapped filter accepted.
	/// </summary>
	public class StickyGeoLocationFilter : IGeoLocationFilter
	{
		private readonly IGeoLocationFilter _filter;
		private GeoLocation _lastAccepted;

		public StickyGeoLocationFilter([NotNull] IGeoLocationFilter filter)
		{
			_filter = filter;
		}

		/// <summary>
		/// Null until a location was accepted.
		/// </summary>
		public GeoLocation LastAccepted => Volatile.Read(ref _lastAccepted);

		/// <summary>
		/// The wrapped filter, for comparisons that must not change the last accepted location.
		/// </summary>
		public IGeoLocationFilter InnerFilter => _filter;

		/// <summary>
		/// Forgets the last accepted location.
		/// </summary>
		public void Reset() => Volatile.Write(ref _lastAccepted, null);

		public GeoLocationFilterResult Filter(GeoLocation oldLocation, GeoLocation newLocation)
		{
			// No old location is stood in: a fix without one is judged on its own merits.
			var result = _filter.Filter(oldLocation, newLocation);
			if (result.HasFlag(GeoLocationFilterResult.Accept))
				Volatile.Write(ref _lastAccepted, newLocation);
			return result;
		}
	}
}
