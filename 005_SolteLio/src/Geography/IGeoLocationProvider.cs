/*
 * Supplies the current location, an observable stream of location changes, and an async lookup
 * that returns a location matching a non-null predicate.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
	public interface IGeoLocationProvider : IDisposable
	{
		#region Properties
		GeoLocation Current { get; }
		IObservable<GeoLocation> LocationChanged { get; }
		#endregion

		#region Methods
		Task<GeoLocation> GetLocationAsync([NotNull] Func<GeoLocation, bool> predicate, AsyncOptions asyncOptions);
		#endregion
	}
}
