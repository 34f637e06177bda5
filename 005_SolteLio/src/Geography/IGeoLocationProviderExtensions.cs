/*
 * Extension methods for location providers: one-shot retrieval of a fix, optionally with accuracy
 * limits, and wrapping a provider in a filter. The accuracy overload keeps requesting fixes no
 * worse than maxAccuracy. It returns the first one that meets desiredAccuracy; if cancellation
 * comes first, it returns the best fix seen so far. Filter returns a private wrapper that passes
 * on the inner provider's updates only when the filter accepts them. The wrapper's subscription
 * callback and its Current getter share the last accepted location.
 */
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Geography
{
    public static class IGeoLocationProviderExtensions
    {
        /// <summary>
        /// The predicate accepts every location, so the first fix is returned whatever its
        /// accuracy.
        /// </summary>
        public static Task<GeoLocation> GetLocationAsync([NotNull] this IGeoLocationProvider provider, AsyncOptions asyncOptions) =>
            provider.GetLocationAsync(_ => true, asyncOptions);

        public static async Task<GeoLocation> GetLocationAsync(
            [NotNull] this IGeoLocationProvider provider,
            [GreaterThanOrEqualTo(0)] double desiredAccuracy,
            [GreaterThanOrEqualTo(0)] double maxAccuracy,
            AsyncOptions asyncOptions)
        {
            GeoLocation bestLocation = null;

            while (true)
            {
                try
                {
                    // Example with desiredAccuracy 10 and maxAccuracy 50: a fix at 30 becomes the
                    // best fix and the loop retries; a later fix at 8 is returned at once.
                    var location = await provider.GetLocationAsync(x => x.HorizontalAccuracy <= maxAccuracy, asyncOptions);
                    if (location.HorizontalAccuracy <= desiredAccuracy)
                        return location;
                    if (bestLocation == null || location.HorizontalAccuracy < bestLocation.HorizontalAccuracy)
                        bestLocation = location;

                    // This waits one second before the next attempt, and cancelling this delay
                    // also ends the loop through the catch.
                    await TaskEx.Delay(TimeSpan.FromSeconds(1), asyncOptions.CancellationToken);
                }
                catch (OperationCanceledException) when (bestLocation != null)
                {
                    // If no fix has been kept yet, the filter is false and the cancellation
                    // propagates to the caller.
                    return bestLocation;
                }
            }
        }

        public static IGeoLocationProvider Filter([NotNull] this IGeoLocationProvider provider, [NotNull] IGeoLocationFilter filter) =>
            new FilteredGeoLocationProvider(provider, filter);

        private class FilteredGeoLocationProvider : GeoLocationProvider
        {
            private readonly IGeoLocationFilter _filter;
            private readonly IGeoLocationProvider _innerProvider;
            /// <summary>
            /// This is null until a location is accepted, so the filter's first call gets null as
            /// the previous location.
            /// </summary>
            private volatile GeoLocation _current;

            public FilteredGeoLocationProvider(IGeoLocationProvider innerProvider, IGeoLocationFilter filter)
            {
                _innerProvider = innerProvider;
                _filter = filter;
                Disposable.Add(innerProvider.LocationChanged.Subscribe(x =>
                {
                    if (_filter.Accept(_current, x))
                    {
                        _current = x;
                        OnLocationChanged(x);
                    }
                }));
            }

            public override GeoLocation Current
            {
                get
                {
                    var location = _innerProvider.Current;
                    // The getter polls the inner provider and applies the same filter, but it does
                    // not raise LocationChanged.
                    if (_filter.Accept(_current, location))
                        return _current = location;
                    return _current;
                }
            }
        }
    }
}
