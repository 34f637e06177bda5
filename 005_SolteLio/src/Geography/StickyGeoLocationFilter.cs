using System.Threading;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
	/// <summary>
	/// Keeps the last location the wrapped filter accepted and stands it in for a missing old
	/// location, so a caller without one is still held to the rules for later updates.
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
		/// The wrapped filter, for comparisons that must not stand in the last accepted location.
		/// </summary>
		public IGeoLocationFilter InnerFilter => _filter;

		/// <summary>
		/// Forgets the last accepted location, so the next location is judged as a first one.
		/// </summary>
		public void Reset() => Volatile.Write(ref _lastAccepted, null);

		public GeoLocationFilterResult Filter(GeoLocation oldLocation, GeoLocation newLocation)
		{
			var lastAccepted = LastAccepted;
			// The fix last accepted is not stood in for itself: judged again with no old location,
			// it stays accepted.
			if (oldLocation == null && newLocation != null && ReferenceEquals(newLocation, lastAccepted))
				return GeoLocationFilterResult.Accept;
			var result = _filter.Filter(oldLocation ?? lastAccepted, newLocation);
			if (result.HasFlag(GeoLocationFilterResult.Accept))
				Volatile.Write(ref _lastAccepted, newLocation);
			return result;
		}
	}
}
