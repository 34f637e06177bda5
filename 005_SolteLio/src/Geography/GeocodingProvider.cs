using SolteLio.Threading.Tasks;

namespace SolteLio.Geography;

/// <summary>
///     Contains access to the active <see cref="IGeocodingProvider" /> instance.
/// </summary>
public static class GeocodingProvider
{
    #region Fields

    /// <summary>
    ///     Used to geocode and reverse geocode locations.
    /// </summary>
    public static readonly IGeocodingProvider Null = new NullGeocodingProvider();
    #endregion

    /// <summary>
    /// Fallback provider that never fails; both lookups finish at once with an empty sequence
    /// rather than null, so callers can enumerate the result without a check.
    /// </summary>
    class NullGeocodingProvider : IGeocodingProvider
    {
        #region Methods
        /// <inheritdoc />
        [Trace]
        public Task<IEnumerable<GeoLocation>> GeocodeAsync([NotNull] GeoAddress address, AsyncOptions asyncOptions)
        {
            // Already completed, so awaiting it never yields; asyncOptions is ignored.
            return Task.FromResult(Enumerable.Empty<GeoLocation>());
        }

        /// <inheritdoc />
        [Trace]
        public Task<IEnumerable<GeoAddress>> ReverseGeocodeAsync([NotNull] GeoLocation location, AsyncOptions asyncOptions)
        {
            // Always empty, so callers treat a failed reverse geocode and an unknown location the
            // same way.
            return Task.FromResult(Enumerable.Empty<GeoAddress>());
        }
        #endregion
    }
}
