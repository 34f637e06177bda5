using SolteLio.Diagnostics;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
	/// <summary>
	/// Passes every decision of the wrapped filter through unchanged and traces it with the given
	/// context.
	/// </summary>
	public class TracingGeoLocationFilter : IGeoLocationFilter
	{
		private readonly string _context;
		private readonly IGeoLocationFilter _filter;

		public TracingGeoLocationFilter([NotNull] IGeoLocationFilter filter, [NotEmpty] string context)
		{
			_filter = filter;
			_context = context;
		}

		public GeoLocationFilterResult Filter(GeoLocation oldLocation, GeoLocation newLocation)
		{
			var result = _filter.Filter(oldLocation, newLocation);
			Tracer.For(this).Verbose($"{_context}: {result} (old: {oldLocation}, new: {newLocation}).");
			return result;
		}
	}
}
