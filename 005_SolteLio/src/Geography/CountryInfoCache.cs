namespace SolteLio.Geography;

/// <summary>
///     Provides access to country info caches.
/// </summary>
public static class CountryInfoCache
{
    #region Methods

    /// <summary>
    ///     Gets a <see cref="ICountryInfoCache" /> instance that is implemented by the specified delegate.
    /// </summary>
    /// <param name="getter">A function used to get the cached information.</param>
    /// <param name="setter">An action used to set the cached information.</param>
    /// <returns>
    ///     An <see cref="ICountryInfoCache" /> instance that is implemented by the delegates provided.
    /// </returns>
    public static ICountryInfoCache Delegate([NotNull] Func<CountryInfo?> getter, [NotNull] Action<CountryInfo?> setter) => new DelegateCountryInfoCache(getter, setter);

    /// <summary>
    /// Adapts a getter and setter pair to ICountryInfoCache; storage, lifetime and thread safety
    /// are left entirely to the delegates.
    /// </summary>
    private class DelegateCountryInfoCache : ICountryInfoCache
    {
        /// <summary>
        /// Invoked on each read through CountryInfo.Cached; nothing is memoized here.
        /// </summary>
        private readonly Func<CountryInfo?> _getter;
        private readonly Action<CountryInfo?> _setter;

        /// <summary>
        /// The delegates are stored as given; the public Delegate factory marks both as NotNull.
        /// </summary>
        public DelegateCountryInfoCache(Func<CountryInfo?> getter, Action<CountryInfo?> setter)
        {
            _getter = getter;
            _setter = setter;
        }

        /// <summary>
        /// Each call runs the getter again, so it should be cheap.
        /// </summary>
        public CountryInfo? Get() => _getter();
        public void Set(CountryInfo? value) => _setter(value);
    }
    #endregion
}
